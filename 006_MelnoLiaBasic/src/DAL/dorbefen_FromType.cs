/*
 * Reads and writes rows of dorbefen_FromType, keyed by fro_ID, as
 * MelnoLia.Data.Model.dorbefen_FromType objects, with every statement passing through DbHelperSQL.
 * The single-row methods Exists, GetModel, Add, Update and Delete pass their values as typed
 * SqlParameters. GetList, GetRecordCount, GetListByPage and DeleteList concatenate caller-supplied
 * SQL text into the statement. DataRowToModel is the one place that turns a row into a model, and
 * GetModel uses it too. No field is kept between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_FromType
    {
        public dorbefen_FromType()
        {
        }

        public int GetMaxId()
        {
            // The result is whatever DbHelperSQL.GetMaxID reports for fro_ID. Nothing is reserved
            // by calling it, and Add does not use it.
            return DbHelperSQL.GetMaxID("fro_ID", "dorbefen_FromType");
        }

        public bool Exists(int fro_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_FromType");
            builder.Append(" where fro_ID=@fro_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@fro_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = fro_ID;
            // The count(1) statement returns a single number, and DbHelperSQL.Exists decides the
            // returned bool from it.
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_FromType model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_FromType(");
            builder.Append("fro_TypeName,fro_HtmlCode,fro_AddTime)");
            builder.Append(" values (");
            builder.Append("@fro_TypeName,@fro_HtmlCode,@fro_AddTime)");
            // fro_ID is omitted, so the table assigns it. The trailing select returns that new key
            // from the same batch.
            builder.Append(";select @@IDENTITY");
            // Both text parameters are VarChar 4000, so longer fro_TypeName or fro_HtmlCode
            // strings are cut to 4000 characters when sent.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@fro_TypeName", SqlDbType.VarChar, 4000),
                new SqlParameter("@fro_HtmlCode", SqlDbType.VarChar, 4000),
                new SqlParameter("@fro_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.fro_TypeName;
            parameterValues[1].Value = model.fro_HtmlCode;
            parameterValues[2].Value = model.fro_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null result becomes 0. Otherwise the decimal identity, such as 42, is converted to
            // int 42.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_FromType model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_FromType set ");
            builder.Append("fro_TypeName=@fro_TypeName,");
            builder.Append("fro_HtmlCode=@fro_HtmlCode,");
            builder.Append("fro_AddTime=@fro_AddTime");
            builder.Append(" where fro_ID=@fro_ID");
            // Parameters bind by name, so the array order matters only for the index assignments
            // below, where fro_ID is index 3.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@fro_TypeName", SqlDbType.VarChar, 4000),
                new SqlParameter("@fro_HtmlCode", SqlDbType.VarChar, 4000),
                new SqlParameter("@fro_AddTime", SqlDbType.DateTime),
                new SqlParameter("@fro_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.fro_TypeName;
            parameterValues[1].Value = model.fro_HtmlCode;
            parameterValues[2].Value = model.fro_AddTime;
            parameterValues[3].Value = model.fro_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // A positive number from ExecuteSql means true, and anything else means false.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int fro_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_FromType ");
            builder.Append(" where fro_ID=@fro_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@fro_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = fro_ID;
            // Success follows the same rule as Update: only a positive ExecuteSql result gives
            // true.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// fro_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string fro_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_FromType ");
            // An fro_IDlist of "7" deletes at most the row with id 7, while "7,9" covers two ids.
            // An empty list produces in (), which the server rejects.
            builder.Append(" where fro_ID in (" + fro_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_FromType GetModel(int fro_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 fro_ID,fro_TypeName,fro_HtmlCode,fro_AddTime from dorbefen_FromType ");
            builder.Append(" where fro_ID=@fro_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@fro_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = fro_ID;
            // The parameterised query returns at most one row because of top 1. An empty Tables[0]
            // makes the method return null.
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a fresh model even for a null row, and then the defaults remain. Each column is
        /// looked up by name, so the row must contain fro_ID, fro_TypeName, fro_HtmlCode and
        /// fro_AddTime.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_FromType DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_FromType model = new MelnoLia.Data.Model.dorbefen_FromType();
            if (row != null)
            {
                // A NULL fro_ID arrives as DBNull, whose ToString() is "", so the empty test skips
                // it and fro_ID keeps its default.
                if ((row["fro_ID"] != null) && (row["fro_ID"].ToString() != ""))
                {
                    model.fro_ID = int.Parse(row["fro_ID"].ToString());
                }
                if (row["fro_TypeName"] != null)
                {
                    model.fro_TypeName = row["fro_TypeName"].ToString();
                }
                // A NULL fro_HtmlCode is stored as "" because text columns are not checked for
                // empty.
                if (row["fro_HtmlCode"] != null)
                {
                    model.fro_HtmlCode = row["fro_HtmlCode"].ToString();
                }
                if ((row["fro_AddTime"] != null) && (row["fro_AddTime"].ToString() != ""))
                {
                    // The date goes through DateTime.ToString and back with DateTime.Parse under
                    // the current culture, which drops fractional seconds.
                    model.fro_AddTime = DateTime.Parse(row["fro_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select fro_ID,fro_TypeName,fro_HtmlCode,fro_AddTime ");
            builder.Append(" FROM dorbefen_FromType ");
            // strWhere must not be null, because Trim would throw. A blank value returns the whole
            // table.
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
            // Top 5 adds top 5, and 0 or a negative value returns every matching row.
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" fro_ID,fro_TypeName,fro_HtmlCode,fro_AddTime ");
            builder.Append(" FROM dorbefen_FromType ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder is appended unchanged after order by, so it must be a valid column list
            // such as "fro_TypeName asc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_FromType ");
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
            // A nonblank orderby is prefixed with T., so "fro_AddTime desc" becomes order by
            // T.fro_AddTime desc. A blank one numbers the rows from the highest fro_ID down.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.fro_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_FromType T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied before numbering, so Row counts only the rows that pass
                // it.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The range is inclusive. startIndex 1 and endIndex 10 give the first ten numbered
            // rows, plus an extra Row column in the result.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
