/*
 * Validates the server address and port typed into the dialog and writes them, with access point,
 * user name and password, to the connected device. btn_Save_Click runs the checks and messages,
 * while the virtual SaveConfig does the device write, so derived forms change what is sent without
 * repeating the checks.
 */
using System;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolDeviceSDK_V2;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 网络设置（GPRS巡检器）：服务器地址、端口、接入点、用户名和密码写入巡检器
    /// </summary>
    public partial class FrmNetConfig : Form
    {
        protected NetConfigHelper netConfigHelper = new NetConfigHelper();

        public FrmNetConfig()
        {
            InitializeComponent();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            ushort _Port;
            if (txt_Url.Text.Trim() == "")
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "ServerAddressEmpty"));
                return;
            }
            // Parsing into ushort limits the port to 0–65535: "8080" passes, "70000" or "abc"
            // fail.
            if (!ushort.TryParse(txt_Port.Text.Trim(), out _Port))
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "PortError"));
                return;
            }
            // Checked after the fields, so input errors show even with no device attached.
            if (string.IsNullOrEmpty(StatciDatacomHelper.DevicePath))
            {
                PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess"));
                return;
            }
            if (SaveConfig(StatciDatacomHelper.DevicePath, _Port))
            {
                PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                // Setting DialogResult closes the modal dialog with OK; on failure it stays open
                // for another try.
                DialogResult = DialogResult.OK;
            }
            else
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        protected virtual bool SaveConfig(string DevicePath, ushort Port)
        {
            return netConfigHelper.SetNetConfig(DevicePath, txt_Url.Text.Trim(), Port, txt_AccessPoint.Text.Trim(), txt_UserName.Text.Trim(), txt_Password.Text.Trim());
        }
    }
}
