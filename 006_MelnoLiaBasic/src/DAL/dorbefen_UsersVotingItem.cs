/*
 * Maps rows of the dorbefen_UsersVotingItem table to and from the model type of the same name.
 * Each public method builds one SQL statement and hands it to DbHelperSQL. The single-row calls
 * (Exists, Add, Update, Delete, GetModel) pass values as typed SqlParameters keyed on uvi_ID. The
 * list, count and paging calls instead splice the caller's where and order text directly into the
 * statement. GetModel turns its row into a model through DataRowToModel, which callers can also
 * use on rows from GetList or GetListByPage; the class keeps no state between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersVotingItem
    {
        public dorbefen_UsersVotingItem()
        {
        }

        public int GetMaxId()
        {
            // Passes the key column and the table name to DbHelperSQL.GetMaxID and returns its
            // result unchanged.
            return DbHelperSQL.GetMaxID("uvi_ID", "dorbefen_UsersVotingItem");
        }

        public bool Exists(int uvi_ID)
        {
            StringBuilder builder = new StringBuilder();
            // count(1) gives one number per call, 0 when no row has this id, and that query goes
            // to DbHelperSQL.Exists together with the typed parameter.
            builder.Append("select count(1) from dorbefen_UsersVotingItem");
            builder.Append(" where uvi_ID=@uvi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uvi_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uvi_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersVotingItem model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersVotingItem(");
            builder.Append("uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime)");
            builder.Append(" values (");
            builder.Append("@uvi_Item,@uvi_Choose,@uvi_Uv_Id,@uvi_AddTime)");
            // The column list leaves out uvi_ID, and the appended select @@IDENTITY returns the
            // last identity value SQL Server generated in this session, which Add reports as the
            // new id.
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@uvi_Item", SqlDbType.VarChar, 4000),
                new SqlParameter("@uvi_Choose", SqlDbType.Int, 4),
                new SqlParameter("@uvi_Uv_Id", SqlDbType.Int, 4),
                new SqlParameter("@uvi_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.uvi_Item;
            parameterValues[1].Value = model.uvi_Choose;
            parameterValues[2].Value = model.uvi_Uv_Id;
            parameterValues[3].Value = model.uvi_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null from GetSingle makes Add return 0, so callers should read 0 as "no id
            // obtained". @@IDENTITY comes back as a numeric value, so Convert.ToInt32 is used
            // rather than a cast.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_UsersVotingItem model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersVotingItem set ");
            builder.Append("uvi_Item=@uvi_Item,");
            builder.Append("uvi_Choose=@uvi_Choose,");
            builder.Append("uvi_Uv_Id=@uvi_Uv_Id,");
            builder.Append("uvi_AddTime=@uvi_AddTime");
            // Every column except the key is overwritten, uvi_AddTime included, so the model must
            // carry the whole current row and not just the changed fields; a model read through
            // GetModel and then edited meets that.
            builder.Append(" where uvi_ID=@uvi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@uvi_Item", SqlDbType.VarChar, 4000),
                new SqlParameter("@uvi_Choose", SqlDbType.Int, 4),
                new SqlParameter("@uvi_Uv_Id", SqlDbType.Int, 4),
                new SqlParameter("@uvi_AddTime", SqlDbType.DateTime),
                new SqlParameter("@uvi_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.uvi_Item;
            parameterValues[1].Value = model.uvi_Choose;
            parameterValues[2].Value = model.uvi_Uv_Id;
            parameterValues[3].Value = model.uvi_AddTime;
            parameterValues[4].Value = model.uvi_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // The ExecuteSql result is read as a row count: above zero means success, and zero, as
            // for a uvi_ID that matches nothing, gives false.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int uvi_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersVotingItem ");
            builder.Append(" where uvi_ID=@uvi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uvi_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uvi_ID;
            // As in Update, zero affected rows, for example an id that is already gone, gives
            // false rather than an exception.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// uvi_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string uvi_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersVotingItem ");
            // Example: "3,7,9" gives "where uvi_ID in (3,7,9)". An empty string gives "in ()",
            // which SQL Server rejects, so callers must pass at least one id.
            builder.Append(" where uvi_ID in (" + uvi_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_UsersVotingItem GetModel(int uvi_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 uvi_ID,uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime from dorbefen_UsersVotingItem ");
            builder.Append(" where uvi_ID=@uvi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uvi_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = uvi_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // Tables[0] expects Query to return a DataSet with a table. When no row matches, the
            // result is null, so callers must check for it.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        public MelnoLia.Data.Model.dorbefen_UsersVotingItem DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersVotingItem model = new MelnoLia.Data.Model.dorbefen_UsersVotingItem();
            // A null row returns a model with every field at its default rather than throwing.
            if (row != null)
            {
                // A NULL column comes back as DBNull.Value, not null, and DBNull prints as the
                // empty string. The "" test is therefore what skips NULLs before int.Parse.
                if ((row["uvi_ID"] != null) && (row["uvi_ID"].ToString() != ""))
                {
                    model.uvi_ID = int.Parse(row["uvi_ID"].ToString());
                }
                if (row["uvi_Item"] != null)
                {
                    // uvi_Item has no empty check, so a NULL becomes "" rather than null.
                    model.uvi_Item = row["uvi_Item"].ToString();
                }
                if ((row["uvi_Choose"] != null) && (row["uvi_Choose"].ToString() != ""))
                {
                    model.uvi_Choose = int.Parse(row["uvi_Choose"].ToString());
                }
                if ((row["uvi_Uv_Id"] != null) && (row["uvi_Uv_Id"].ToString() != ""))
                {
                    model.uvi_Uv_Id = int.Parse(row["uvi_Uv_Id"].ToString());
                }
                if ((row["uvi_AddTime"] != null) && (row["uvi_AddTime"].ToString() != ""))
                {
                    // The time goes through ToString and then DateTime.Parse, both under the
                    // current culture, so the round trip relies on the same culture for both
                    // steps.
                    model.uvi_AddTime = DateTime.Parse(row["uvi_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select uvi_ID,uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime ");
            builder.Append(" FROM dorbefen_UsersVotingItem ");
            // strWhere must not be null, because Trim is called on it. Blank or whitespace-only
            // text adds no WHERE and returns every row.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            // Top 5 gives "select  top 5 uvi_ID,..."; a Top of 0 or less drops the clause and
            // returns every matching row.
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" uvi_ID,uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime ");
            builder.Append(" FROM dorbefen_UsersVotingItem ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // order by is appended in every case, so filedOrder must be a non-empty column list
            // such as "uvi_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersVotingItem ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // A null from GetSingle counts as 0 records.
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets a "T." prefix, so it must begin with a column of the aliased table. For
            // example, "uvi_AddTime desc" becomes "order by T.uvi_AddTime desc". Blank text falls
            // back to the highest uvi_ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.uvi_ID desc");
            }
            // T.* together with the Row number means each returned row carries an extra Row column
            // beside the table's own columns.
            builder.Append(")AS Row, T.*  from dorbefen_UsersVotingItem T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // ROW_NUMBER counts from 1 and BETWEEN includes both ends. With 10 rows per page, page
            // 3 is startIndex 21 and endIndex 30, which returns 10 rows.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
