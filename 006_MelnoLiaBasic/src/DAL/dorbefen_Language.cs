/*
 * Stores and loads rows of dorbefen_Language, keyed by Id, as
 * MelnoLia.Data.Model.dorbefen_Language objects through DbHelperSQL. Each row carries FromTable
 * and FieldName text, the int columns FieldId and LanguageType, a FieldValue sent as Text, and
 * AddTime. Exists, GetModel, Add, Update and Delete bind typed SqlParameters. The list, count,
 * paging and DeleteList methods concatenate caller-supplied SQL fragments. Rows from any of the
 * queries convert to models through DataRowToModel, and the class holds no state between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Language
    {
        public dorbefen_Language()
        {
        }

        public int GetMaxId()
        {
            // The value comes from DbHelperSQL.GetMaxID for the Id column. Add does not use it,
            // because the insert leaves Id to the table.
            return DbHelperSQL.GetMaxID("Id", "dorbefen_Language");
        }

        public bool Exists(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Language");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            // The count of rows with this Id is handed to DbHelperSQL.Exists, which produces the
            // bool.
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Language model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Language(");
            builder.Append("FromTable,FieldName,FieldId,FieldValue,LanguageType,AddTime)");
            builder.Append(" values (");
            builder.Append("@FromTable,@FieldName,@FieldId,@FieldValue,@LanguageType,@AddTime)");
            // Id is absent from the insert, and @@IDENTITY in the same batch returns the value the
            // table generated for it in this session.
            builder.Append(";select @@IDENTITY");
            // FieldValue is typed Text with size int.MaxValue, so, unlike the VarChar 4000
            // columns, long values are not cut to 4000 characters.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@FromTable", SqlDbType.VarChar, 4000),
                new SqlParameter("@FieldName", SqlDbType.VarChar, 4000),
                new SqlParameter("@FieldId", SqlDbType.Int, 4),
                new SqlParameter("@FieldValue", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@LanguageType", SqlDbType.Int, 4),
                new SqlParameter("@AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.FromTable;
            parameterValues[1].Value = model.FieldName;
            parameterValues[2].Value = model.FieldId;
            parameterValues[3].Value = model.FieldValue;
            parameterValues[4].Value = model.LanguageType;
            parameterValues[5].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar gives 0. A numeric identity such as 105 comes back as decimal 105 and
            // converts to int 105.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Language model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Language set ");
            builder.Append("FromTable=@FromTable,");
            builder.Append("FieldName=@FieldName,");
            builder.Append("FieldId=@FieldId,");
            builder.Append("FieldValue=@FieldValue,");
            builder.Append("LanguageType=@LanguageType,");
            builder.Append("AddTime=@AddTime");
            builder.Append(" where Id=@Id");
            // The seven parameters bind by name. Id is last and fills the where clause, while the
            // other six overwrite every data column, AddTime included.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@FromTable", SqlDbType.VarChar, 4000),
                new SqlParameter("@FieldName", SqlDbType.VarChar, 4000),
                new SqlParameter("@FieldId", SqlDbType.Int, 4),
                new SqlParameter("@FieldValue", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@LanguageType", SqlDbType.Int, 4),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.FromTable;
            parameterValues[1].Value = model.FieldName;
            parameterValues[2].Value = model.FieldId;
            parameterValues[3].Value = model.FieldValue;
            parameterValues[4].Value = model.LanguageType;
            parameterValues[5].Value = model.AddTime;
            parameterValues[6].Value = model.Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // True only when ExecuteSql returns a positive number.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Language ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            // Only a positive ExecuteSql result counts as a deletion.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Idlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Language ");
            // Idlist "12,13" produces where Id in (12,13). An empty Idlist gives in (), which is
            // not valid T-SQL.
            builder.Append(" where Id in (" + Idlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_Language GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            // All seven columns are selected, so the row passed to DataRowToModel has every name
            // it reads.
            builder.Append("select  top 1 Id,FromTable,FieldName,FieldId,FieldValue,LanguageType,AddTime from dorbefen_Language ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // No matching Id means an empty Tables[0], and null is returned.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Returns a new model in every case, so a null row yields one with default values. A row
        /// lacking any of the seven named columns makes the indexer throw ArgumentException.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Language DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Language model = new MelnoLia.Data.Model.dorbefen_Language();
            if (row != null)
            {
                // A database NULL is DBNull.Value, whose ToString() is "", so the != "" test keeps
                // int.Parse and DateTime.Parse from ever seeing a NULL.
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["FromTable"] != null)
                {
                    model.FromTable = row["FromTable"].ToString();
                }
                if (row["FieldName"] != null)
                {
                    model.FieldName = row["FieldName"].ToString();
                }
                if ((row["FieldId"] != null) && (row["FieldId"].ToString() != ""))
                {
                    model.FieldId = int.Parse(row["FieldId"].ToString());
                }
                // Text columns are copied without the empty test, so a NULL FieldValue becomes "".
                if (row["FieldValue"] != null)
                {
                    model.FieldValue = row["FieldValue"].ToString();
                }
                if ((row["LanguageType"] != null) && (row["LanguageType"].ToString() != ""))
                {
                    // LanguageType is parsed from its string form. A NULL skips the assignment and
                    // leaves the model's default.
                    model.LanguageType = int.Parse(row["LanguageType"].ToString());
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    // DateTime.Parse reads back what ToString wrote in the current culture.
                    // Fractional seconds are lost because the default format omits them.
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,FromTable,FieldName,FieldId,FieldValue,LanguageType,AddTime ");
            builder.Append(" FROM dorbefen_Language ");
            // A blank strWhere returns the whole table. A null strWhere throws on Trim, so pass ""
            // instead.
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
                // Only a Top above 0 adds top n. For example, Top 20 yields select  top 20
                // followed by the seven columns.
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" Id,FromTable,FieldName,FieldId,FieldValue,LanguageType,AddTime ");
            builder.Append(" FROM dorbefen_Language ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The order by clause is unconditional, so filedOrder must be a nonblank column list
            // such as "AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Language ");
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
            // orderby is qualified with T., so only its first column gets the alias. A blank or
            // whitespace value falls back to T.Id desc, and null throws.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.Id desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Language T ");
            // Filtering happens inside the subquery, so ROW_NUMBER numbers the surviving rows 1,
            // 2, 3 in the chosen order.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both bounds are included. startIndex 41 and endIndex 60 return the third page of 20,
            // or fewer rows if the matches end sooner.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
