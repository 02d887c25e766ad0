/*
 * Maps rows of the dorbefen_FromInit table, keyed by froi_ID, to and from
 * MelnoLia.Data.Model.dorbefen_FromInit objects, sending every statement through the static
 * DbHelperSQL helper. Exists, GetModel, Add, Update and Delete bind their values as typed
 * SqlParameters. GetList, GetRecordCount, GetListByPage and DeleteList instead append the caller's
 * filter, ordering or id text to the statement. GetModel turns its single row into a model through
 * DataRowToModel, which callers can also apply to the rows of the DataSets the list methods
 * return. The class keeps no fields, so its methods can be called in any order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_FromInit
    {
        public dorbefen_FromInit()
        {
        }

        public int GetMaxId()
        {
            // The number comes entirely from DbHelperSQL.GetMaxID for the froi_ID column. Add
            // leaves froi_ID out of its insert, so this value is not used to assign keys.
            return DbHelperSQL.GetMaxID("froi_ID", "dorbefen_FromInit");
        }

        public bool Exists(int froi_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_FromInit");
            builder.Append(" where froi_ID=@froi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@froi_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = froi_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_FromInit model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_FromInit(");
            builder.Append("froi_Name,froi_Fro_Id,froi_Val,froi_AddTime)");
            builder.Append(" values (");
            builder.Append("@froi_Name,@froi_Fro_Id,@froi_Val,@froi_AddTime)");
            // froi_ID is not in the column list, so the database supplies the key. @@IDENTITY runs
            // in the same batch and returns the last identity value created in this session, in
            // any scope.
            builder.Append(";select @@IDENTITY");
            // A VarChar size of 4000 caps what ADO.NET sends, so a longer string is cut to 4000
            // characters before it reaches the server.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@froi_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@froi_Fro_Id", SqlDbType.Int, 4),
                new SqlParameter("@froi_Val", SqlDbType.VarChar, 4000),
                new SqlParameter("@froi_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.froi_Name;
            parameterValues[1].Value = model.froi_Fro_Id;
            parameterValues[2].Value = model.froi_Val;
            parameterValues[3].Value = model.froi_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // @@IDENTITY is numeric, so it arrives as a decimal such as 17, and Convert.ToInt32
            // turns that into 17. A null result is reported as 0.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_FromInit model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_FromInit set ");
            builder.Append("froi_Name=@froi_Name,");
            builder.Append("froi_Fro_Id=@froi_Fro_Id,");
            builder.Append("froi_Val=@froi_Val,");
            builder.Append("froi_AddTime=@froi_AddTime");
            builder.Append(" where froi_ID=@froi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@froi_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@froi_Fro_Id", SqlDbType.Int, 4),
                new SqlParameter("@froi_Val", SqlDbType.VarChar, 4000),
                new SqlParameter("@froi_AddTime", SqlDbType.DateTime),
                new SqlParameter("@froi_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.froi_Name;
            parameterValues[1].Value = model.froi_Fro_Id;
            parameterValues[2].Value = model.froi_Val;
            parameterValues[3].Value = model.froi_AddTime;
            parameterValues[4].Value = model.froi_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // Returns true only when ExecuteSql returns a positive number, and false otherwise.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int froi_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_FromInit ");
            builder.Append(" where froi_ID=@froi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@froi_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = froi_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// froi_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string froi_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_FromInit ");
            // For froi_IDlist "3,5,8" the statement ends with where froi_ID in (3,5,8). The text
            // must not be empty, because in () is not valid T-SQL.
            builder.Append(" where froi_ID in (" + froi_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_FromInit GetModel(int froi_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 froi_ID,froi_Name,froi_Fro_Id,froi_Val,froi_AddTime from dorbefen_FromInit ");
            builder.Append(" where froi_ID=@froi_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@froi_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = froi_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // When no row matches, this returns null rather than an empty model, which is what
            // DataRowToModel would build.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Reads the row by column name, so it must carry all five columns; the DataRow indexer
        /// throws ArgumentException for a missing one. Rows from GetModel, GetList and
        /// GetListByPage all qualify, and the paged rows just add a Row column. A null row yields a
        /// model left at its defaults.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_FromInit DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_FromInit model = new MelnoLia.Data.Model.dorbefen_FromInit();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, never null, and DBNull.ToString() is
                // "". So it is the != "" test that skips NULL ints and dates.
                if ((row["froi_ID"] != null) && (row["froi_ID"].ToString() != ""))
                {
                    model.froi_ID = int.Parse(row["froi_ID"].ToString());
                }
                if (row["froi_Name"] != null)
                {
                    // String columns have no empty-string test, so a NULL froi_Name becomes ""
                    // rather than null.
                    model.froi_Name = row["froi_Name"].ToString();
                }
                if ((row["froi_Fro_Id"] != null) && (row["froi_Fro_Id"].ToString() != ""))
                {
                    model.froi_Fro_Id = int.Parse(row["froi_Fro_Id"].ToString());
                }
                if (row["froi_Val"] != null)
                {
                    model.froi_Val = row["froi_Val"].ToString();
                }
                if ((row["froi_AddTime"] != null) && (row["froi_AddTime"].ToString() != ""))
                {
                    // The date passes through text in the current culture. The default format has
                    // no fractional seconds, so a stored 10:15:30.250 comes back as 10:15:30.
                    model.froi_AddTime = DateTime.Parse(row["froi_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select froi_ID,froi_Name,froi_Fro_Id,froi_Val,froi_AddTime ");
            builder.Append(" FROM dorbefen_FromInit ");
            // strWhere is a bare predicate without the word where. Pass "" to get all rows,
            // because a null string throws on Trim.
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
            if (Top > 0)
            {
                // A Top of 0 or less adds no top clause, so every matching row comes back. A Top
                // of 10 yields select  top 10 followed by the columns.
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" froi_ID,froi_Name,froi_Fro_Id,froi_Val,froi_AddTime ");
            builder.Append(" FROM dorbefen_FromInit ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // order by is always appended, so filedOrder must name at least one column, for
            // example "froi_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_FromInit ");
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

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the prefix T., which qualifies only its first column: "froi_Name asc"
            // becomes order by T.froi_Name asc. A blank value falls back to the highest froi_ID
            // first. A null value throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.froi_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_FromInit T ");
            // The filter sits inside the subquery, so rows are numbered 1, 2, 3 across the
            // matching rows only.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // between includes both ends. Page 2 at 20 rows per page means startIndex 21 and
            // endIndex 40, which returns up to 20 rows and fewer on the last page.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
