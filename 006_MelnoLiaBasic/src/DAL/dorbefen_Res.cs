/*
 * Reads and writes the dorbefen_Res table as MelnoLia.Data.Model.dorbefen_Res objects through
 * DbHelperSQL, keyed by the integer res_ID column. Add inserts the seven data columns and returns
 * the generated res_ID. Update rewrites those same columns for one res_ID. GetModel fetches one
 * row and hands it to DataRowToModel, while GetList returns a raw DataSet for a caller-supplied
 * condition. No instance state is shared, so a single instance can serve any number of calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Res
    {
        public dorbefen_Res()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Res model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Res(");
            builder.Append("res_Title,res_Con,res_Url,res_FileName,res_Key_Table,res_Key_Id,res_AddTime)");
            builder.Append(" values (");
            builder.Append("@res_Title,@res_Con,@res_Url,@res_FileName,@res_Key_Table,@res_Key_Id,@res_AddTime)");
            // Appending the identity select to the same command makes GetSingle return the res_ID
            // just created. If GetSingle yields null instead, Add returns 0.
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@res_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_FileName", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Key_Table", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Key_Id", SqlDbType.Int, 4),
                new SqlParameter("@res_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.res_Title;
            parameterValues[1].Value = model.res_Con;
            parameterValues[2].Value = model.res_Url;
            parameterValues[3].Value = model.res_FileName;
            parameterValues[4].Value = model.res_Key_Table;
            parameterValues[5].Value = model.res_Key_Id;
            // res_Key_Table and res_Key_Id are written exactly as the model holds them; this
            // method does not check them against any other table.
            parameterValues[6].Value = model.res_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            // @@IDENTITY comes back as a numeric value rather than an int, hence Convert.ToInt32.
            // An identity of 1204 returns 1204.
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Res model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Res set ");
            builder.Append("res_Title=@res_Title,");
            builder.Append("res_Con=@res_Con,");
            builder.Append("res_Url=@res_Url,");
            builder.Append("res_FileName=@res_FileName,");
            builder.Append("res_Key_Table=@res_Key_Table,");
            builder.Append("res_Key_Id=@res_Key_Id,");
            builder.Append("res_AddTime=@res_AddTime");
            // res_ID is only matched in the where clause and never set, so a row's key cannot be
            // changed through Update.
            builder.Append(" where res_ID=@res_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@res_Title", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Url", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_FileName", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Key_Table", SqlDbType.VarChar, 4000),
                new SqlParameter("@res_Key_Id", SqlDbType.Int, 4),
                new SqlParameter("@res_AddTime", SqlDbType.DateTime),
                new SqlParameter("@res_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.res_Title;
            parameterValues[1].Value = model.res_Con;
            parameterValues[2].Value = model.res_Url;
            parameterValues[3].Value = model.res_FileName;
            parameterValues[4].Value = model.res_Key_Table;
            parameterValues[5].Value = model.res_Key_Id;
            parameterValues[6].Value = model.res_AddTime;
            // The key parameter is last in the array, index 7, matching its position in the
            // parameter list. A model whose res_ID is 0 or absent from the table updates nothing
            // and returns false.
            parameterValues[7].Value = model.res_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_Res GetModel(int res_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 res_ID,res_Title,res_Con,res_Url,res_FileName,res_Key_Table,res_Key_Id,res_AddTime from dorbefen_Res ");
            builder.Append(" where res_ID=@res_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@res_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = res_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // A missing res_ID produces null; callers must check for it before using the model.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Blank text (NULL, via DBNull printing as "") is stored as "" in the four text columns
        /// and in res_Key_Table. For res_ID, res_Key_Id and res_AddTime it is skipped, leaving the
        /// model's initial values. For example, a row with res_Key_Id NULL and res_ID 9 gives a
        /// model with res_ID 9 and an untouched res_Key_Id.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Res DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Res model = new MelnoLia.Data.Model.dorbefen_Res();
            if (row != null)
            {
                if ((row["res_ID"] != null) && (row["res_ID"].ToString() != ""))
                {
                    model.res_ID = int.Parse(row["res_ID"].ToString());
                }
                if (row["res_Title"] != null)
                {
                    model.res_Title = row["res_Title"].ToString();
                }
                if (row["res_Con"] != null)
                {
                    model.res_Con = row["res_Con"].ToString();
                }
                if (row["res_Url"] != null)
                {
                    model.res_Url = row["res_Url"].ToString();
                }
                if (row["res_FileName"] != null)
                {
                    model.res_FileName = row["res_FileName"].ToString();
                }
                if (row["res_Key_Table"] != null)
                {
                    model.res_Key_Table = row["res_Key_Table"].ToString();
                }
                if ((row["res_Key_Id"] != null) && (row["res_Key_Id"].ToString() != ""))
                {
                    model.res_Key_Id = int.Parse(row["res_Key_Id"].ToString());
                }
                if ((row["res_AddTime"] != null) && (row["res_AddTime"].ToString() != ""))
                {
                    // The date is rebuilt from its string form, so this parse depends on the
                    // current culture matching the one that formatted it.
                    model.res_AddTime = DateTime.Parse(row["res_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select res_ID,res_Title,res_Con,res_Url,res_FileName,res_Key_Table,res_Key_Id,res_AddTime ");
            builder.Append(" FROM dorbefen_Res ");
            // Whitespace-only strWhere returns the whole table, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
