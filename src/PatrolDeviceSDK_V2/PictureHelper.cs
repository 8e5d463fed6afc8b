/*
 * An empty helper class whose only constructor does nothing.
 */
namespace PatrolDeviceSDK_V2
{
    public class PictureHelper
    {
        public PictureHelper()
        {
        }
    }
}
