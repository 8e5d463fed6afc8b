/*
 * Lists the fingerprint slots of the connected device next to the user bound to each, and lets the
 * operator bind or unbind a user, copy a slot's template between the device and a local file, or
 * clear every slot. Every per-slot action starts from the grid row returned by SelectedFinger.
 * Actions that change bindings or device templates go through Changed, which counts them in
 * IsOperate and rebuilds the grid from the device status and the database bindings.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolDeviceSDK_V2;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 指纹管理：巡检器中已用的指纹号，与巡检人员绑定或解除绑定，读取和写入指纹特征，清空指纹
    /// </summary>
    public partial class FrmFingerInfo : Form
    {
        /// <summary>
        /// 指纹或绑定有变动的次数，大于0时提示下载巡检人员
        /// </summary>
        public int IsOperate = 0;
        private FingerHelper fingerHelper = new FingerHelper();
        private PatrolCS.BLL.fingeranduserbindinfo bll = new PatrolCS.BLL.fingeranduserbindinfo();
        private string DevicePath { get { return StatciDatacomHelper.DevicePath; } }
        /// <summary>
        /// Key for binding rows and template file names: the type number and device number joined
        /// with no separator, e.g. "A" and "12" give "A12".
        /// </summary>
        private string DeviceID { get { return StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo; } }

        public FrmFingerInfo()
        {
            InitializeComponent();
        }

        private void FrmFingerInfo_Load(object sender, EventArgs e)
        {
            cmb_User.DisplayMember = "UserName";
            cmb_User.ValueMember = "UserID";
            cmb_User.DataSource = new PatrolCS.BLL.users().GetList(" Removed = 0 ORDER BY UserName ").Tables[0];
            BindFinger();
        }

        /// <summary>
        /// 巡检器中已用或已绑定的指纹号
        /// </summary>
        private void BindFinger()
        {
            // The check below treats a single -1 as no readable device; a missing path is mapped
            // to that same value, so the device is not queried.
            int[] status = string.IsNullOrEmpty(DevicePath) ? new[] { -1 } : fingerHelper.GetAllFingerIndexStatusList(DevicePath);
            if (status.Length == 1 && status[0] == -1)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "NotHasMeter"));
                return;
            }
            DataTable dtBind = bll.GetListByDevice(DeviceID).Tables[0];
            // Clone copies the schema only, so the rows added below line up with the binding
            // columns.
            DataTable dt = dtBind.Clone();
            // A bound slot is shown even if the device reports it unused, and an unbound slot only
            // when its status is 1; e.g. status {0,1,0} with a binding on slot 2 shows slot 1
            // unbound and slot 2 with its binding, and skips slot 0.
            for (int i = 0; i < status.Length; i++)
            {
                DataRow[] drBind = dtBind.Select("FingerIndex = " + i);
                // Rows.Add(i) fills only the first column of the cloned schema with the index; the
                // other columns stay empty.
                if (drBind.Length > 0) dt.ImportRow(drBind[0]);
                else if (status[i] == 1) dt.Rows.Add(i);
            }
            grd_Finger.DataSource = dt;
        }

        /// <summary>
        /// Returns -1 after showing a message when no row is selected; every caller stops on a
        /// negative result.
        /// </summary>
        private int SelectedFinger()
        {
            if (grd_Finger.SelectedRows.Count == 0)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("FingerOperate", "SelectFinger"));
                return -1;
            }
            return int.Parse(grd_Finger.SelectedRows[0].Cells[col_FingerIndex.Name].Value.ToString());
        }

        private void Changed()
        {
            // Counted before the grid is rebuilt, so the count rises even if the rebuild then
            // finds no device.
            IsOperate++;
            BindFinger();
        }

        private void btn_Bind_Click(object sender, EventArgs e)
        {
            int _FingerIndex = SelectedFinger();
            if (_FingerIndex < 0) return;
            if (cmb_User.SelectedValue == null)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("FingerOperate", "SelectUser"));
                return;
            }
            // SelectedValue holds the UserID column set up on load.
            bll.Bind(DeviceID, _FingerIndex, int.Parse(cmb_User.SelectedValue.ToString()));
            Changed();
        }

        private void btn_Unbind_Click(object sender, EventArgs e)
        {
            int _FingerIndex = SelectedFinger();
            if (_FingerIndex < 0) return;
            bll.Unbind(DeviceID, _FingerIndex);
            Changed();
        }

        /// <summary>
        /// 指纹特征文件：程序目录 Finger\巡检器编号_指纹号.dat
        /// </summary>
        private string FingerFile(int FingerIndex)
        {
            // E.g. DeviceID "A12" and slot 3 give BaseDirectory\Finger\A12_3.dat.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finger", DeviceID + "_" + FingerIndex + ".dat");
        }

        private void btn_ReadFinger_Click(object sender, EventArgs e)
        {
            int _FingerIndex = SelectedFinger();
            if (_FingerIndex < 0) return;
            byte[] data;
            // Short-circuit evaluation saves the file path to the binding record only after the
            // template read succeeds; either failure shows the same message and writes no file.
            if (!fingerHelper.GetFingerData((uint)_FingerIndex, out data, DevicePath) || !bll.UpdateFile(DeviceID, _FingerIndex, FingerFile(_FingerIndex)))
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("FingerOperate", "ReadFingerError"));
                return;
            }
            // CreateDirectory does nothing if the folder already exists; an existing file for the
            // slot is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(FingerFile(_FingerIndex)));
            File.WriteAllBytes(FingerFile(_FingerIndex), data);
            // Only the grid is refreshed; reading a template doesn't count in IsOperate.
            BindFinger();
            PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
        }

        private void btn_WriteFinger_Click(object sender, EventArgs e)
        {
            int _FingerIndex = SelectedFinger();
            if (_FingerIndex < 0) return;
            // The path comes from the row's file name column rather than from FingerFile.
            string _File = grd_Finger.SelectedRows[0].Cells[col_FingerFileName.Name].Value.ToString();
            // A missing file skips the device write; both cases show the same error.
            if (!File.Exists(_File) || !fingerHelper.SetDeviceFingerInfo((uint)_FingerIndex, File.ReadAllBytes(_File), DevicePath))
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("FingerOperate", "WriteFingerError"));
                return;
            }
            Changed();
            PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
        }

        private void btn_ClearFinger_Click(object sender, EventArgs e)
        {
            if (!PublicCS.MessageYesNo(PublicCS.GetControlTxt("FingerOperate", "SureClearFinger"))) return;
            if (!fingerHelper.ClearDeviceAllFingers(DevicePath))
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                return;
            }
            // Bindings are removed only after the device reports that all slots were cleared.
            bll.Unbind(DeviceID, -1);
            Changed();
        }
    }
}
