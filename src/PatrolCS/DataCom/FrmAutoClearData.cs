/*
 * Dialog shown after records are read: its buttons close it with OK (clear) or Cancel. On any
 * close, a checked 不再提示 writes HintClear=True under DataComSetting in PublicCS.SysFilePath.
 */
using System;
using System.Windows.Forms;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 读取记录后询问是否清除巡检器中的记录（确定为清除），可选不再提示
    /// </summary>
    public partial class FrmAutoClearData : Form
    {
        public FrmAutoClearData()
        {
            InitializeComponent();
        }

        private void FrmAutoClearData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (chk_NoHint.Checked)
                PublicCS.WriteIniData("DataComSetting", "HintClear", "True", PublicCS.SysFilePath);
        }
    }
}
