/*
 * Writes and reads entries of dorbefen_System_Log; each entry holds a log type, URL, client name
 * and IP, user name, log text and add time. Add inserts one entry and returns its identity
 * sys_Log_ID, and Delete removes one entry by that id. GetList returns entries as a DataSet under
 * a filter the caller supplies. No model conversion happens here and no state is kept.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_System_Log
    {
        public dorbefen_System_Log()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_System_Log model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_System_Log(");
            builder.Append("sys_Log_Type,sys_Log_Url,sys_Log_Cli_Name,sys_Log_Cli_Ip,sys_Log_Username,sys_Log_Logcon,sys_Log_Addtime)");
            builder.Append(" values (");
            builder.Append("@sys_Log_Type,@sys_Log_Url,@sys_Log_Cli_Name,@sys_Log_Cli_Ip,@sys_Log_Username,@sys_Log_Logcon,@sys_Log_Addtime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@sys_Log_Type", SqlDbType.Int, 4),
                new SqlParameter("@sys_Log_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@sys_Log_Cli_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@sys_Log_Cli_Ip", SqlDbType.VarChar, 4000),
                new SqlParameter("@sys_Log_Username", SqlDbType.VarChar, 4000),
                new SqlParameter("@sys_Log_Logcon", SqlDbType.VarChar, 4000),
                new SqlParameter("@sys_Log_Addtime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.sys_Log_Type;
            parameterValues[1].Value = model.sys_Log_Url;
            parameterValues[2].Value = model.sys_Log_Cli_Name;
            parameterValues[3].Value = model.sys_Log_Cli_Ip;
            parameterValues[4].Value = model.sys_Log_Username;
            parameterValues[5].Value = model.sys_Log_Logcon;
            parameterValues[6].Value = model.sys_Log_Addtime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Returns true only when a row with this sys_Log_ID existed and was removed.
        /// </summary>
        public bool Delete(int sys_Log_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_System_Log ");
            builder.Append(" where sys_Log_ID=@sys_Log_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@sys_Log_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = sys_Log_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select sys_Log_ID,sys_Log_Type,sys_Log_Url,sys_Log_Cli_Name,sys_Log_Cli_Ip,sys_Log_Username,sys_Log_Logcon,sys_Log_Addtime ");
            builder.Append(" FROM dorbefen_System_Log ");
            // A whitespace-only filter returns every entry and a null one throws at Trim; other
            // text is appended after "where" as raw SQL. There is no order by, so row order is
            // whatever SQL Server returns.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
