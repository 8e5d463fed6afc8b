/*
 * Entry point: creates the database from a script on first run, marks operator 1 as logged in and
 * runs the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PatrolCS.DBUtility;

namespace PatrolCS
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>
        /// 数据库不存在时按PatrolCS.sql创建，以管理员登录，返回主界面
        /// </summary>
        public static frm_Main Start()
        {
            // Only when the database file is missing does it run the whole of PatrolCS.sql from
            // the program directory.
            if (!File.Exists(DbHelper.DbPath))
            {
                DbHelper.ExecuteSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PatrolCS.sql")));
            }
            // No login dialog is shown. Permission checks use operator 1, which counts as
            // administrator if its category is 0.
            PublicCS.LoginUser = 1;
            return new frm_Main();
        }
    }
}
