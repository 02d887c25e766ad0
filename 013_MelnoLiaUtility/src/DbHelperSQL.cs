/*
 * Runs SQL Server commands for the data-access classes, opening and disposing a new connection on
 * every call except ExecuteReader. All calls go through PrepareCommand, which opens the
 * connection, sets the text and transaction and attaches the parameters. GetSingle is the base for
 * GetMaxID and Exists. The two transaction methods run a list of statements on one connection and
 * roll everything back before rethrowing any error. After each run the parameters are cleared so
 * the same SqlParameter objects can be added to a later command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace MelnoLia.Utility
{
    /// <summary>
    /// SQL Server access used by the generated data-access classes.
    /// The connection string is the "ConnectionString" entry of Web.config appSettings.
    /// </summary>
    public static class DbHelperSQL
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// 下一个编号: max(字段)+1, 表为空时为 1
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // The table and field names are spliced in as text. For example, a maximum of 41 gives
            // 42, and an empty table gives a NULL maximum, which GetSingle turns into null, giving
            // 1.
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            if (obj == null)
            {
                return 1;
            }
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 记录是否存在: 第一行第一列转为整数后不为 0
        /// </summary>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            // A query such as count(1) returning 3 gives true, while 0 or no result gives false.
            int cmdresult = obj == null ? 0 : Convert.ToInt32(obj);
            return cmdresult != 0;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                int rows = cmd.ExecuteNonQuery();
                // A SqlParameter can belong to only one command's collection. Clearing it lets the
                // caller pass the same parameters to another command.
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句，返回影响的记录数; 出错时回滚并抛出异常
        /// </summary>
        public static int ExecuteSqlTran(List<string> SQLStringList)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlTransaction trans = connection.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = connection;
                cmd.Transaction = trans;
                try
                {
                    int count = 0;
                    foreach (string strsql in SQLStringList)
                    {
                        // Null entries and entries of one character or fewer after trimming are
                        // skipped without counting.
                        if (strsql != null && strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    // Commit happens only after every statement has succeeded, and the returned
                    // count sums their affected rows.
                    trans.Commit();
                    return count;
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句(键为SQL语句，值为其SqlParameter[])。
        /// 一条语句的 Output 参数值会传给后面语句的 InputOutput 参数。
        /// </summary>
        public static void ExecuteSqlTranWithIndentity(Hashtable SQLStringList)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlTransaction trans = connection.BeginTransaction())
                {
                    SqlCommand cmd = new SqlCommand();
                    try
                    {
                        // The value passed between statements starts at 0, so an InputOutput
                        // parameter in the first statement receives 0.
                        object indentity = 0;
                        foreach (DictionaryEntry myDE in SQLStringList)
                        {
                            string cmdText = myDE.Key.ToString();
                            SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;
                            foreach (SqlParameter q in cmdParms)
                            {
                                if (q.Direction == ParameterDirection.InputOutput)
                                {
                                    // Any InputOutput parameter is overwritten with the latest
                                    // Output value, so the value a caller assigns to it is
                                    // replaced.
                                    q.Value = indentity;
                                }
                            }
                            PrepareCommand(cmd, connection, trans, cmdText, cmdParms);
                            cmd.ExecuteNonQuery();
                            foreach (SqlParameter q in cmdParms)
                            {
                                if (q.Direction == ParameterDirection.Output)
                                {
                                    // When a statement has several Output parameters, the last one
                                    // in its array is the one passed on.
                                    indentity = q.Value;
                                }
                            }
                            // The parameters are cleared before the next statement reuses the same
                            // command object.
                            cmd.Parameters.Clear();
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列; 没有结果或为 DBNull 时返回 null
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                // Both an empty result and a NULL cell come back as null, so callers need only one
                // check.
                if (obj == null || obj == DBNull.Value)
                {
                    return null;
                }
                return obj;
            }
        }

        /// <summary>
        /// 执行查询，返回 SqlDataReader (关闭 reader 时关闭连接)
        /// </summary>
        public static SqlDataReader ExecuteReader(string SQLString, params SqlParameter[] cmdParms)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand();
            try
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                // CloseConnection hands the connection to the reader, so the caller must close or
                // dispose the reader to free it.
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return myReader;
            }
            catch
            {
                // On failure no reader owns the connection, so it is closed here before the
                // exception propagates.
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回 DataSet (表名 "ds")
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The filled table is named "ds", and callers read it as Tables[0].
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            // Only a closed connection is opened, which lets a transaction's already-open
            // connection pass through.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = CommandType.Text;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    // An unset input value is sent as NULL.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && parameter.Value == null)
                    {
                        // A parameter with a null input value is sent as SQL NULL. Output
                        // parameters are left untouched.
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
    }
}
