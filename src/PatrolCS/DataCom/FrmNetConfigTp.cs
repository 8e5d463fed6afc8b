/*
 * Sends the same settings as FrmNetConfig plus the authentication and encryption fields through
 * SetNetConfig2, reusing the base form's checks in btn_Save_Click.
 */
namespace PatrolCS.DataCom
{
    /// <summary>
    /// 网络设置（非GPRS巡检器）：另有接入点认证方式和加密方式
    /// </summary>
    public partial class FrmNetConfigTp : FrmNetConfig
    {
        public FrmNetConfigTp()
        {
            InitializeComponent();
        }

        protected override bool SaveConfig(string DevicePath, ushort Port)
        {
            return netConfigHelper.SetNetConfig2(DevicePath, txt_Url.Text.Trim(), Port, txt_AccessPoint.Text.Trim(), txt_UserName.Text.Trim(), txt_Password.Text.Trim(), txt_Auth.Text.Trim(), txt_Encry.Text.Trim());
        }
    }
}
