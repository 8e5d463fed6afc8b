/*
 * Shows the device's current network settings read-only in the FrmNetConfig layout, whose save
 * button this form's designer hides while showing the auth and encryption fields.
 */
using System;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolDeviceSDK_V2;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 查看巡检器中的网络设置
    /// </summary>
    public partial class FrmNetConfigInfo : FrmNetConfig
    {
        public FrmNetConfigInfo()
        {
            InitializeComponent();
        }

        private void FrmNetConfigInfo_Load(object sender, EventArgs e)
        {
            NetConfigHelper.NETCONFIG2 config;
            // With no device path or a failed read, the boxes stay empty.
            if (string.IsNullOrEmpty(StatciDatacomHelper.DevicePath) || !netConfigHelper.GetNetConfig2(StatciDatacomHelper.DevicePath, out config))
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "NotHasMeter"));
                return;
            }
            // The two arrays pair up by position, so a new field must go at the same place in
            // both.
            TextBox[] boxes = { txt_Url, txt_Port, txt_AccessPoint, txt_UserName, txt_Password, txt_Auth, txt_Encry };
            string[] values = { config.url, config.port, config.AccessPoint, config.UserName, config.password, config.auth, config.encry };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Text = values[i];
                boxes[i].ReadOnly = true;
            }
        }
    }
}
