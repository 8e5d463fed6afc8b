/*
 * Runs SQL against one SQLite database file and opens a new connection for every call, disposing
 * it when the call returns, so no connection or transaction is shared between calls. The database
 * type and file path are read from application settings when the class is first used, defaulting
 * to "sqlite" and PatrolCS.db. A relative DbPath is resolved under the program's base directory,
 * while an absolute one replaces that directory in Path.Combine. Query returns a DataSet,
 * ExecuteSql an affected-row count, and GetSingle a scalar with NULL mapped to null.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;

namespace PatrolCS.DBUtility
{
    /// <summary>
    /// 数据访问基础类(SQLite)
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// 数据库类型(配置文件 SqlType)
        /// </summary>
        public static string SqlType = ConfigurationManager.AppSettings["SqlType"] ?? "sqlite";
        /// <summary>
        /// 数据库文件路径(配置文件 DbPath,相对路径以程序目录为准)
        /// </summary>
        public static string DbPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DbPath"] ?? "PatrolCS.db");

        private static SQLiteConnection Open()
        {
            // Every connection uses the same data source and BusyTimeout setting.
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + DbPath + ";BusyTimeout=10000;");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(SQLString, connection))
            {
                // A null parameter array, as when no params are given explicitly as null, adds
                // nothing.
                if (cmdParms != null) cmd.Parameters.AddRange(cmdParms);
                DataSet ds = new DataSet();
                new SQLiteDataAdapter(cmd).Fill(ds);
                // Clearing detaches the caller's parameter objects from this command once the data
                // has been read.
                cmd.Parameters.Clear();
                // A statement that returns no result set still yields one empty table, so callers
                // can index Tables[0] without checking the count.
                if (ds.Tables.Count == 0) ds.Tables.Add(new DataTable());
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句(可多条)，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(SQLString, connection))
            {
                if (cmdParms != null) cmd.Parameters.AddRange(cmdParms);
                // The provider's affected-row count is returned; callers in the data layer treat
                // anything above 0 as success.
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（无结果或空值时为null）
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(SQLString, connection))
            {
                object obj = cmd.ExecuteScalar();
                // A missing row and a NULL column both come back as null, so callers need only one
                // check.
                return (obj == null || obj is DBNull) ? null : obj;
            }
        }
    }
}
