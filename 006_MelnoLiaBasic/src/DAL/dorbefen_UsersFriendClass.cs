/*
 * Reads and writes rows of the dorbefen_UsersFriendClass table, whose integer key ufc_ID is
 * assigned by the database, through the shared DbHelperSQL helper. Exists, Add, Update, Delete and
 * GetModel bind their values as typed SqlParameters, while the list, count, paging and DeleteList
 * methods paste caller-supplied SQL fragments into the statement text. GetModel turns its one row
 * into a model through DataRowToModel, which callers can also apply to rows of the DataSets the
 * list methods return. The class keeps no state, so calls are independent of each other.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersFriendClass
    {
        public dorbefen_UsersFriendClass()
        {
        }

        /// <summary>
        /// Only forwards the key column and table name to DbHelperSQL.GetMaxID; no other method in
        /// this class calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ufc_ID", "dorbefen_UsersFriendClass");
        }

        /// <summary>
        /// Runs a count query on the bound ufc_ID and returns whatever DbHelperSQL.Exists concludes
        /// from that count.
        /// </summary>
        public bool Exists(int ufc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersFriendClass");
            builder.Append(" where ufc_ID=@ufc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ufc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ufc_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersFriendClass model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersFriendClass(");
            builder.Append("ufc_Name,ufc_Uid,ufc_AddTime)");
            builder.Append(" values (");
            builder.Append("@ufc_Name,@ufc_Uid,@ufc_AddTime)");
            // @@IDENTITY runs in the same batch as the insert so it reports the identity this
            // insert just produced; run as a separate command it could report a different value.
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ufc_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ufc_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ufc_AddTime", SqlDbType.DateTime)
            };
            // The array order fixes these indexes: 0 is the name, 1 the owner id, 2 the add time,
            // so adding a column means a new array entry and a matching index assignment.
            parameterValues[0].Value = model.ufc_Name;
            parameterValues[1].Value = model.ufc_Uid;
            parameterValues[2].Value = model.ufc_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all three data columns of the row whose ufc_ID equals model.ufc_ID, so fields
        /// left unset on the model are written as they are; load the row with GetModel first when
        /// only one field should change. Returns true only when ExecuteSql returns a positive
        /// number.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersFriendClass model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersFriendClass set ");
            builder.Append("ufc_Name=@ufc_Name,");
            builder.Append("ufc_Uid=@ufc_Uid,");
            builder.Append("ufc_AddTime=@ufc_AddTime");
            builder.Append(" where ufc_ID=@ufc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ufc_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ufc_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ufc_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ufc_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ufc_Name;
            parameterValues[1].Value = model.ufc_Uid;
            parameterValues[2].Value = model.ufc_AddTime;
            // The key sits last, matching the @ufc_ID entry at the end of the array, and is used
            // only in the WHERE clause.
            parameterValues[3].Value = model.ufc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes by bound key and returns true only when ExecuteSql returns a positive number.
        /// </summary>
        public bool Delete(int ufc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersFriendClass ");
            builder.Append(" where ufc_ID=@ufc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ufc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ufc_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ufc_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ufc_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersFriendClass ");
            // Example: "3,5,8" gives delete from dorbefen_UsersFriendClass  where ufc_ID in
            // (3,5,8); an empty string leaves in (), which SQL Server rejects as a syntax error.
            builder.Append(" where ufc_ID in (" + ufc_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no row has that id; otherwise the single top 1 row goes through
        /// DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersFriendClass GetModel(int ufc_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ufc_ID,ufc_Name,ufc_Uid,ufc_AddTime from dorbefen_UsersFriendClass ");
            builder.Append(" where ufc_ID=@ufc_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ufc_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ufc_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The row must contain all four columns by name, since the DataRow indexer throws on a
        /// missing column; a null row yields a model with only defaults. A NULL cell is DBNull,
        /// whose ToString is empty, so NULL numbers and dates are skipped and keep the model's
        /// defaults while a NULL ufc_Name becomes an empty string.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersFriendClass DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersFriendClass model = new MelnoLia.Data.Model.dorbefen_UsersFriendClass();
            if (row != null)
            {
                if ((row["ufc_ID"] != null) && (row["ufc_ID"].ToString() != ""))
                {
                    model.ufc_ID = int.Parse(row["ufc_ID"].ToString());
                }
                if (row["ufc_Name"] != null)
                {
                    model.ufc_Name = row["ufc_Name"].ToString();
                }
                if ((row["ufc_Uid"] != null) && (row["ufc_Uid"].ToString() != ""))
                {
                    model.ufc_Uid = int.Parse(row["ufc_Uid"].ToString());
                }
                if ((row["ufc_AddTime"] != null) && (row["ufc_AddTime"].ToString() != ""))
                {
                    // The date is printed to text and parsed back, both under the current culture.
                    model.ufc_AddTime = DateTime.Parse(row["ufc_AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere follows where verbatim, e.g. "ufc_Uid=7"; a blank or all-space string returns
        /// every row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ufc_ID,ufc_Name,ufc_Uid,ufc_AddTime ");
            builder.Append(" FROM dorbefen_UsersFriendClass ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top of 0 or less omits TOP and returns all matches. order by is always written, so
        /// filedOrder must be a non-empty ordering expression. Example: Top 5, strWhere
        /// "ufc_Uid=7", filedOrder "ufc_AddTime desc" gives the five rows with the latest
        /// ufc_AddTime for ufc_Uid 7.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ufc_ID,ufc_Name,ufc_Uid,ufc_AddTime ");
            builder.Append(" FROM dorbefen_UsersFriendClass ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Same strWhere rules as GetList; returns 0 when GetSingle returns null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersFriendClass ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// ROW_NUMBER numbers the filtered rows from 1 in the given order, ufc_ID descending when
        /// orderby is blank, and BETWEEN keeps startIndex through endIndex inclusive. Example: page
        /// 3 of 10 rows needs startIndex 21 and endIndex 30. Each row carries an extra Row column
        /// beside all table columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the start of orderby gets the T. prefix, so "ufc_AddTime desc" becomes
                // T.ufc_AddTime desc.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ufc_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_UsersFriendClass T ");
            // The filter sits inside the subquery, so the numbering counts only matching rows.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
