/*
 * Reads the connection string once from the application config and offers SQL Server helpers that
 * each open and close their own connection per call. Query fills a DataSet, Exists runs a scalar
 * command and ExecuteSql a non-query one. ExecuteSqlTran runs a list of CommandInfo in order
 * inside one transaction. Every parameter array passes through AddParameters first.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 数据库连接设置，取自程序配置文件的 connectionStrings["ConnStr"]
    /// </summary>
    public static class ClassTools
    {
        /// <summary>
        /// Runs on first use of ClassTools; a missing ConnStr entry makes the lookup null, so the
        /// field initializer throws and surfaces as a TypeInitializationException.
        /// </summary>
        public static string ConnStr = ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString;
    }

    /// <summary>
    /// 事务中的一条命令
    /// </summary>
    public class CommandInfo
    {
        public string CommandText;
        public SqlParameter[] Parameters;

        public CommandInfo(string sqlText, SqlParameter[] para)
        {
            CommandText = sqlText;
            Parameters = para;
        }
    }

    /// <summary>
    /// SQL Server 数据访问
    /// </summary>
    public static class DbHelperSQL
    {
        /// <summary>
        /// 添加参数；Value 为 null 的参数按 DBNull.Value 发送，SQL Server 不接受没有值的参数
        /// </summary>
        private static void AddParameters(SqlCommand cmd, SqlParameter[] cmdParms)
        {
            // Sets Value on the caller's own SqlParameter objects; an explicitly null array throws
            // here.
            foreach (SqlParameter parameter in cmdParms)
                if (parameter.Value == null)
                    parameter.Value = DBNull.Value;
            cmd.Parameters.AddRange(cmdParms);
        }

        /// <summary>
        /// 查询，结果表名为 "ds"
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(ClassTools.ConnStr))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                AddParameters(cmd, cmdParms);
                DataSet ds = new DataSet();
                // The adapter opens and closes the connection itself, so no Open call is needed;
                // callers read the result as Tables[0].
                new SqlDataAdapter(cmd).Fill(ds, "ds");
                // Detaches the parameters so the same SqlParameter objects can be added to another
                // command; a parameter still in one collection can't join a second.
                cmd.Parameters.Clear();
                return ds;
            }
        }

        /// <summary>
        /// 标量结果不为 0 时返回 true
        /// </summary>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(ClassTools.ConnStr))
            using (SqlCommand cmd = new SqlCommand(strSql, connection))
            {
                AddParameters(cmd, cmdParms);
                connection.Open();
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                // No row gives null, and null or DBNull counts as 0, so the result is false; a
                // count of 3 gives true.
                return Common.CommFunc.ConvertDBNullToInt32(obj) != 0;
            }
        }

        /// <summary>
        /// 执行命令，返回影响的行数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(ClassTools.ConnStr))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                AddParameters(cmd, cmdParms);
                connection.Open();
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 在同一事务中执行多条命令，出错时回滚并抛出异常
        /// </summary>
        public static void ExecuteSqlTran(List<CommandInfo> cmdList)
        {
            using (SqlConnection connection = new SqlConnection(ClassTools.ConnStr))
            {
                connection.Open();
                using (SqlTransaction trans = connection.BeginTransaction())
                {
                    try
                    {
                        // All commands share one connection and transaction; an empty list just
                        // commits nothing.
                        foreach (CommandInfo info in cmdList)
                        {
                            using (SqlCommand cmd = new SqlCommand(info.CommandText, connection, trans))
                            {
                                if (info.Parameters != null)
                                    AddParameters(cmd, info.Parameters);
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        // The first failing command undoes every earlier one in the list, then the
                        // original exception is rethrown.
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }
    }
}
