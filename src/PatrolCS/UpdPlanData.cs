/*
 * Declares a parameterless callback delegate type that returns nothing.
 */
namespace PatrolCS
{
    public delegate void UpdPlanData();
}
