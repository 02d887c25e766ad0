/*
 * Maps rows of the dorbefen_DataTemplate table to and from
 * MelnoLia.Data.Model.dorbefen_DataTemplate objects through DbHelperSQL. Add and Update copy every
 * model property into SqlParameters, and the order of those parameters must match the column lists
 * in the SQL text. GetModel and GetList read rows back, and GetModel hands its single row to
 * DataRowToModel to rebuild the object. No state is kept between calls, so one instance can serve
 * any number of calls. Ids come from the database: Add returns the identity of the new row, and
 * Update, Delete and GetModel select by that Id.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_DataTemplate
    {
        public dorbefen_DataTemplate()
        {
        }

        /// <summary>
        /// Inserts the model as a new row and returns the identity value SQL Server generated for
        /// it, or 0 when the batch yields no value. Id is not in the column list, so any Id already
        /// set on the model is ignored.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_DataTemplate model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_DataTemplate(");
            builder.Append("TemplateName,TemplateId,TemplateProjectId,Sort,Control,Content,Validate,Remarks,UpTime,AddTime)");
            builder.Append(" values (");
            builder.Append("@TemplateName,@TemplateId,@TemplateProjectId,@Sort,@Control,@Content,@Validate,@Remarks,@UpTime,@AddTime)");
            // This select runs in the same batch as the insert, so the scalar read back is the
            // identity just produced. @@IDENTITY reports the last identity created in the session,
            // whatever its scope.
            builder.Append(";select @@IDENTITY");
            // Each entry lines up by index with the assignments below. The VarChar entries have a
            // fixed Size of 4000, so a longer string is cut to 4000 characters when it is sent.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@TemplateName", SqlDbType.VarChar, 4000),
                new SqlParameter("@TemplateId", SqlDbType.Int, 4),
                new SqlParameter("@TemplateProjectId", SqlDbType.Int, 4),
                new SqlParameter("@Sort", SqlDbType.Int, 4),
                new SqlParameter("@Control", SqlDbType.VarChar, 4000),
                new SqlParameter("@Content", SqlDbType.VarChar, 4000),
                new SqlParameter("@Validate", SqlDbType.Int, 4),
                new SqlParameter("@Remarks", SqlDbType.VarChar, 4000),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.TemplateName;
            parameterValues[1].Value = model.TemplateId;
            parameterValues[2].Value = model.TemplateProjectId;
            parameterValues[3].Value = model.Sort;
            parameterValues[4].Value = model.Control;
            parameterValues[5].Value = model.Content;
            parameterValues[6].Value = model.Validate;
            parameterValues[7].Value = model.Remarks;
            parameterValues[8].Value = model.UpTime;
            parameterValues[9].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null scalar means no value came back, and Add then returns 0.
            if (single == null)
            {
                return 0;
            }
            // @@IDENTITY comes back as a numeric (decimal) value, so Convert.ToInt32 is used
            // instead of a cast; for example, 42M becomes 42.
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every column of the row whose Id equals model.Id, AddTime included. Load the
        /// model first, for instance through GetModel, because any property left unset writes its
        /// default value. Returns true when at least one row changed and false when no row has that
        /// Id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_DataTemplate model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_DataTemplate set ");
            builder.Append("TemplateName=@TemplateName,");
            builder.Append("TemplateId=@TemplateId,");
            builder.Append("TemplateProjectId=@TemplateProjectId,");
            builder.Append("Sort=@Sort,");
            builder.Append("Control=@Control,");
            builder.Append("Content=@Content,");
            builder.Append("Validate=@Validate,");
            builder.Append("Remarks=@Remarks,");
            builder.Append("UpTime=@UpTime,");
            builder.Append("AddTime=@AddTime");
            builder.Append(" where Id=@Id");
            // @Id comes last, at index 10, and only the where clause uses it.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@TemplateName", SqlDbType.VarChar, 4000),
                new SqlParameter("@TemplateId", SqlDbType.Int, 4),
                new SqlParameter("@TemplateProjectId", SqlDbType.Int, 4),
                new SqlParameter("@Sort", SqlDbType.Int, 4),
                new SqlParameter("@Control", SqlDbType.VarChar, 4000),
                new SqlParameter("@Content", SqlDbType.VarChar, 4000),
                new SqlParameter("@Validate", SqlDbType.Int, 4),
                new SqlParameter("@Remarks", SqlDbType.VarChar, 4000),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.TemplateName;
            parameterValues[1].Value = model.TemplateId;
            parameterValues[2].Value = model.TemplateProjectId;
            parameterValues[3].Value = model.Sort;
            parameterValues[4].Value = model.Control;
            parameterValues[5].Value = model.Content;
            parameterValues[6].Value = model.Validate;
            parameterValues[7].Value = model.Remarks;
            parameterValues[8].Value = model.UpTime;
            parameterValues[9].Value = model.AddTime;
            parameterValues[10].Value = model.Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the row with the given Id. The result is true when a row was deleted and false
        /// when none matched, so Delete(7) on a missing Id returns false.
        /// </summary>
        public bool Delete(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_DataTemplate ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up one row by Id and rebuilds it with DataRowToModel. Returns null when no row
        /// matches, so callers must check before use.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_DataTemplate GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Id,TemplateName,TemplateId,TemplateProjectId,Sort,Control,Content,Validate,Remarks,UpTime,AddTime from dorbefen_DataTemplate ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // The first table of the returned DataSet holds the result, and an empty table is the
            // not-found case.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from a row that holds the columns of this class's select lists. A null
        /// row gives back a model with default values. Reading a column the row lacks throws
        /// ArgumentException from the DataRow indexer.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_DataTemplate DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_DataTemplate model = new MelnoLia.Data.Model.dorbefen_DataTemplate();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, not null, and its ToString() is empty.
                // The second test is therefore what skips NULL numbers and dates, leaving the
                // property at its default.
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                // String columns only test for null, so a database NULL becomes an empty string
                // here rather than null.
                if (row["TemplateName"] != null)
                {
                    model.TemplateName = row["TemplateName"].ToString();
                }
                if ((row["TemplateId"] != null) && (row["TemplateId"].ToString() != ""))
                {
                    model.TemplateId = int.Parse(row["TemplateId"].ToString());
                }
                if ((row["TemplateProjectId"] != null) && (row["TemplateProjectId"].ToString() != ""))
                {
                    model.TemplateProjectId = int.Parse(row["TemplateProjectId"].ToString());
                }
                if ((row["Sort"] != null) && (row["Sort"].ToString() != ""))
                {
                    model.Sort = int.Parse(row["Sort"].ToString());
                }
                if (row["Control"] != null)
                {
                    model.Control = row["Control"].ToString();
                }
                if (row["Content"] != null)
                {
                    model.Content = row["Content"].ToString();
                }
                if ((row["Validate"] != null) && (row["Validate"].ToString() != ""))
                {
                    model.Validate = int.Parse(row["Validate"].ToString());
                }
                if (row["Remarks"] != null)
                {
                    model.Remarks = row["Remarks"].ToString();
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    // Dates pass through ToString and DateTime.Parse, so the text is formatted and
                    // parsed with the current culture.
                    model.UpTime = DateTime.Parse(row["UpTime"].ToString());
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all columns of the matching rows. strWhere is raw SQL placed after "where" and
        /// must not be null, because Trim is called on it; pass an empty or blank string to read
        /// every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,TemplateName,TemplateId,TemplateProjectId,Sort,Control,Content,Validate,Remarks,UpTime,AddTime ");
            builder.Append(" FROM dorbefen_DataTemplate ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // In the order of Sort: SetUsual's grid moves a field by swapping Sort with the row beside it.
            builder.Append(" order by Sort");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
