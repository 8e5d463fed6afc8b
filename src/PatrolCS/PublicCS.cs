/*
 * Static helpers shared by the forms: translated interface text, message boxes, permission checks,
 * INI file reading and writing, Excel export and device model attributes. Every INI read goes
 * through ReadIni, a line parser that reads from disk on each call. Interface text comes from
 * Language.ini, user settings from sys.ini and model attributes from MeterType.ini, all in the
 * program directory. LoginUser must be set before any permission check, because both checks look
 * up that operator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using System.Windows.Forms;
using PatrolCS.Common;

namespace PatrolCS
{
    /// <summary>
    /// 公共方法类：界面文字、提示框、权限、配置文件、巡检器机型属性
    /// </summary>
    public static class PublicCS
    {
        #region 成员

        /// <summary>
        /// 当前登录的操作员编号
        /// </summary>
        public static int LoginUser;

        /// <summary>
        /// 当前数据库类型（与DbHelper相同，来自配置文件）
        /// </summary>
        public static string CurrentOpeSqlType { get { return PatrolCS.DBUtility.DbHelper.SqlType; } }

        /// <summary>
        /// 语言文件、系统配置文件、机型文件
        /// </summary>
        public static string LanguageFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.ini");
        /// <summary>
        /// User settings such as the current meter type and menu visibility.
        /// </summary>
        public static string SysFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys.ini");
        /// <summary>
        /// Section names are device type numbers, and keys are attributes such as MeterType and
        /// IsFingerMeter.
        /// </summary>
        public static string MeterTypeFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterType.ini");

        /// <summary>
        /// 当前巡检器机型属性（由Communication.GetDeviceTypeInfo设置）
        /// </summary>
        public static bool FIsHaveGPS, FIsHaveGPRS, FIsHaveMoreDevice, FIsEasyEvent, FIsTpSetConnect;

        /// <summary>
        /// 当前巡检器是否为指纹机型
        /// </summary>
        public static bool FIsFingerMeter { get { return GetMeterAttribute(StatciDatacomHelper.DeviceTypeNo, "IsFingerMeter") == "1"; } }

        /// <summary>
        /// 当前操作的巡检器类型（1 巡更棒，2 事件型，3 巡检仪），sys.ini [UserSetting] MeterType
        /// </summary>
        public static int FCurrentOperaterMeterType = int.Parse(ReadIni("UserSetting", "MeterType", "2", SysFilePath));

        #endregion

        #region 界面文字

        /// <summary>
        /// 获取界面显示文字
        /// </summary>
        public static string GetControlTxt(string Section, string Key)
        {
            // The key itself is the default, so a missing translation shows the key name instead
            // of an empty string.
            return ReadIni(Section, Key, Key, LanguageFilePath);
        }

        #endregion

        #region 提示框

        /// <summary>
        /// Title and icon mark an error. With a null owner the box is shown without a parent
        /// window.
        /// </summary>
        public static void MessageError(string Message, IWin32Window Owner = null)
        {
            MessageBox.Show(Owner, Message, GetControlTxt("Common", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MessageInfo(string Message, IWin32Window Owner = null)
        {
            MessageBox.Show(Owner, Message, GetControlTxt("Common", "Tip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// True only when the user answers Yes; closing the box counts as No.
        /// </summary>
        public static bool MessageYesNo(string Message)
        {
            return MessageBox.Show(Message, GetControlTxt("Common", "Tip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        #endregion

        #region 权限

        /// <summary>
        /// 判断当前操作员是否有某菜单下某功能的权限，无权限时提示
        /// </summary>
        /// <param name="MenuName">菜单名称</param>
        /// <param name="FuncName">功能（按钮）标识</param>
        /// <param name="ButtonText">按钮文字</param>
        public static bool IsHasPermission(string MenuName, string FuncName, string ButtonText)
        {
            // Administrators skip the authority lookup. On denial the message is already shown, so
            // callers only need to return.
            if (IsAdministrator() || new BLL.operators().HasFunctionAuthority(LoginUser, MenuName, FuncName)) return true;
            MessageError(string.Format(GetControlTxt("Common", "NoPermission"), ButtonText));
            return false;
        }

        /// <summary>
        /// 判断当前操作员是否有某菜单的权限，无权限时提示
        /// </summary>
        public static bool IsHasMenuPermission(string MenuName)
        {
            if (IsAdministrator() || new BLL.operators().HasMenuAuthority(LoginUser, MenuName)) return true;
            // The menu name is translated through the Menu section before it goes into the denial
            // message.
            MessageError(string.Format(GetControlTxt("Common", "NoPermission"), GetControlTxt("Menu", MenuName)));
            return false;
        }

        private static bool IsAdministrator()
        {
            // An operator that does not exist is never treated as an administrator; category 0
            // alone grants that role.
            Model.operators ope = new BLL.operators().GetModel(LoginUser);
            return ope != null && ope.OperatorCate == 0;
        }

        #endregion

        #region 配置文件

        /// <summary>
        /// 读取配置文件（同GetPrivateProfileString，文件不存在时返回默认值）
        /// </summary>
        public static int ReadIniData(string Section, string Key, string NoText, StringBuilder RetVal, int Size, string FilePath)
        {
            // Follows the Win32 buffer rule of keeping at most Size-1 characters. With Size 5 and
            // the value abcdef, RetVal gets abcd and the call returns 4.
            string value = ReadIni(Section, Key, NoText, FilePath);
            if (value.Length >= Size) value = value.Substring(0, Size - 1);
            RetVal.Length = 0;
            RetVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// 写入配置文件（同WritePrivateProfileString，文件和目录不存在时创建）
        /// </summary>
        public static bool WriteIniData(string Section, string Key, string Value, string FilePath)
        {
            // sectionLine is -1 while the section is not found, the section's header index once it
            // is found, and -2 after the key is replaced. insertAt starts at the end of the file
            // and moves to the next section header, so a new key lands at the end of its own
            // section.
            List<string> lines = File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath)) : new List<string>();
            int sectionLine = -1, insertAt = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    // Reaching the next header after the matching section means the key is absent
                    // there; insertion goes just before this header.
                    if (sectionLine >= 0) { insertAt = i; break; }
                    if (string.Equals(line.Trim('[', ']').Trim(), Section, StringComparison.OrdinalIgnoreCase)) sectionLine = i;
                }
                else if (sectionLine >= 0 && line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    // The replaced line is rewritten as Key=Value, dropping its old spacing and
                    // key casing.
                    lines[i] = Key + "=" + Value;
                    sectionLine = -2;
                    break;
                }
            }
            // When the section is missing, its header and the key are appended at the end of the
            // file.
            if (sectionLine == -1)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else if (sectionLine >= 0)
            {
                lines.Insert(insertAt, Key + "=" + Value);
            }
            // Creates the missing folders of the target path before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            // The whole file is rewritten on every call.
            File.WriteAllLines(FilePath, lines.ToArray());
            return true;
        }

        /// <summary>
        /// Section and key names match without regard to case and around their spaces. The value is
        /// everything after the first '=', trimmed, so values may contain '='. The first match
        /// wins, and a repeated section header is searched again.
        /// </summary>
        private static string ReadIni(string Section, string Key, string Default, string FilePath)
        {
            // A missing file yields the default, never an exception.
            if (!File.Exists(FilePath)) return Default;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(FilePath))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                    inSection = string.Equals(line.Trim('[', ']').Trim(), Section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return Default;
        }

        /// <summary>
        /// 读取用户设置（sys.ini，True/False）
        /// </summary>
        public static bool GetMenuShowInfo(string Section, string Key)
        {
            bool value;
            // Only text that bool.TryParse accepts as true gives true; a missing key or any other
            // text gives false.
            return bool.TryParse(ReadIni(Section, Key, "", SysFilePath), out value) && value;
        }

        #endregion

        #region 导出Excel

        /// <summary>
        /// 把表格中显示的列导出为Excel文件（用户选择保存位置）
        /// </summary>
        /// <param name="FileName">默认文件名</param>
        /// <param name="Grid">表格</param>
        /// <param name="ExportType">导出类型（工作表名称）：14 巡更棒巡检记录，15 巡检记录，16 异常记录</param>
        public static void ExportExcel(string FileName, DataGridView Grid, int ExportType)
        {
            // Cancelling the dialog returns without a message.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = FileName + ".xlsx";
                dlg.Filter = "Excel|*.xlsx";
                if (dlg.ShowDialog() != DialogResult.OK) return;
                try
                {
                    // Hidden columns are left out, and the order follows DisplayIndex so the sheet
                    // matches the screen. Index is still used to read the cells.
                    List<DataGridViewColumn> columns = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                    using (XLWorkbook workbook = new XLWorkbook())
                    {
                        // The sheet name is the text for the export type number in the ExportExcel
                        // section.
                        IXLWorksheet sheet = workbook.Worksheets.Add(GetControlTxt("ExportExcel", ExportType.ToString()));
                        for (int i = 0; i < columns.Count; i++)
                        {
                            sheet.Cell(1, i + 1).Value = columns[i].HeaderText;
                            for (int j = 0; j < Grid.Rows.Count; j++)
                                sheet.Cell(j + 2, i + 1).SetValue(Convert.ToString(Grid.Rows[j].Cells[columns[i].Index].FormattedValue));
                        }
                        workbook.SaveAs(dlg.FileName);
                    }
                    MessageInfo(GetControlTxt("Common", "OpeSuccess"));
                }
                catch (Exception)
                {
                    MessageError(GetControlTxt("Common", "OpeFailure"));
                }
            }
        }

        #endregion

        #region 机型

        /// <summary>
        /// 获取机型属性（MeterType.ini，机型编号为节名）
        /// </summary>
        /// <param name="DeviceTypeNo">机型编号（8位十六进制）</param>
        /// <param name="Attribute">属性名</param>
        public static string GetMeterAttribute(string DeviceTypeNo, string Attribute)
        {
            // A null type number is searched as an empty section name. A missing file, section or
            // attribute yields an empty string.
            return ReadIni(DeviceTypeNo ?? "", Attribute, "", MeterTypeFilePath);
        }

        /// <summary>
        /// 获取机型类别：1 巡更棒，2 事件型，3 巡检仪，未知机型为0
        /// </summary>
        public static int GetMeterType(string DeviceTypeNo)
        {
            int type;
            // A missing or non-numeric value leaves type at 0, the unknown-model result.
            int.TryParse(GetMeterAttribute(DeviceTypeNo, "MeterType"), out type);
            return type;
        }

        #endregion
    }
}
