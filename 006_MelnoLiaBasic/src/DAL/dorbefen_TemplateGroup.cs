/*
 * Reads and writes rows of the dorbefen_TemplateGroup table through the static DbHelperSQL helper.
 * Add binds a model's fields to a parameterised insert and returns the key the database assigns.
 * DeleteList removes rows by key, GetList returns matching rows as a DataSet, and GetModel fetches
 * one row by ID. GetModel hands that row to DataRowToModel, so the select's column list and the
 * columns DataRowToModel reads have to stay in step. No instance state is kept, so the methods can
 * be called in any order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    /// <summary>
    /// Holds no fields. Each method builds its SQL in a fresh StringBuilder and runs it through
    /// DbHelperSQL.
    /// </summary>
    public class dorbefen_TemplateGroup
    {
        public dorbefen_TemplateGroup()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_TemplateGroup model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_TemplateGroup(");
            builder.Append("Guid,Name,OfficialTemplate,Authen,Author,DownUrl,HttpUrl,ConPic,Pic,Con,IsUse,AddTime,UpTime)");
            builder.Append(" values (");
            builder.Append("@Guid,@Name,@OfficialTemplate,@Authen,@Author,@DownUrl,@HttpUrl,@ConPic,@Pic,@Con,@IsUse,@AddTime,@UpTime)");
            builder.Append(";select @@IDENTITY");
            // Parameters are matched to placeholders by name, but the Value assignments below
            // index this array by position. Adding or removing a column means keeping the
            // parameter list, the placeholders and the assignments in the same order.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@OfficialTemplate", SqlDbType.Int, 4),
                new SqlParameter("@Authen", SqlDbType.Int, 4),
                new SqlParameter("@Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@DownUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@HttpUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@ConPic", SqlDbType.VarChar, 4000),
                new SqlParameter("@Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@IsUse", SqlDbType.Int, 4),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.Guid;
            parameterValues[1].Value = model.Name;
            parameterValues[2].Value = model.OfficialTemplate;
            parameterValues[3].Value = model.Authen;
            parameterValues[4].Value = model.Author;
            parameterValues[5].Value = model.DownUrl;
            parameterValues[6].Value = model.HttpUrl;
            parameterValues[7].Value = model.ConPic;
            parameterValues[8].Value = model.Pic;
            parameterValues[9].Value = model.Con;
            parameterValues[10].Value = model.IsUse;
            parameterValues[11].Value = model.AddTime;
            parameterValues[12].Value = model.UpTime;
            // The result comes from the trailing select. Convert.ToInt32 turns the numeric
            // @@IDENTITY value into an int, and a null result is reported as 0.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Returns true when at least one row was deleted. Ids that match no row are simply not
            // affected, so a list whose ids all fail to match gives false.
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_TemplateGroup ");
            builder.Append(" where ID in (" + IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// top 1 with an equality test on ID yields at most one row. When nothing matches, the
        /// method returns null rather than an empty model.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_TemplateGroup GetModel(int ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ID,Guid,Name,OfficialTemplate,Authen,Author,DownUrl,HttpUrl,ConPic,Pic,Con,IsUse,AddTime,UpTime from dorbefen_TemplateGroup ");
            builder.Append(" where ID=@ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // The query is a single select, so its rows are in the first table of the DataSet.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row gives a model with every field at its default, not null. The DataRow indexer
        /// throws for a column the row lacks, so the row must carry every column read here, as rows
        /// from GetModel and GetList do.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_TemplateGroup DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_TemplateGroup model = new MelnoLia.Data.Model.dorbefen_TemplateGroup();
            if (row != null)
            {
                // A NULL column reads as DBNull.Value, whose ToString() is "". The empty-string
                // test therefore leaves numeric and date fields at their defaults instead of
                // letting int.Parse throw.
                if ((row["ID"] != null) && (row["ID"].ToString() != ""))
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["Guid"] != null)
                {
                    // String columns have no empty-string test, so a NULL value is stored as ""
                    // rather than left as null.
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if ((row["OfficialTemplate"] != null) && (row["OfficialTemplate"].ToString() != ""))
                {
                    model.OfficialTemplate = int.Parse(row["OfficialTemplate"].ToString());
                }
                if ((row["Authen"] != null) && (row["Authen"].ToString() != ""))
                {
                    model.Authen = int.Parse(row["Authen"].ToString());
                }
                if (row["Author"] != null)
                {
                    model.Author = row["Author"].ToString();
                }
                if (row["DownUrl"] != null)
                {
                    model.DownUrl = row["DownUrl"].ToString();
                }
                if (row["HttpUrl"] != null)
                {
                    model.HttpUrl = row["HttpUrl"].ToString();
                }
                if (row["ConPic"] != null)
                {
                    model.ConPic = row["ConPic"].ToString();
                }
                if (row["Pic"] != null)
                {
                    model.Pic = row["Pic"].ToString();
                }
                if (row["Con"] != null)
                {
                    model.Con = row["Con"].ToString();
                }
                if ((row["IsUse"] != null) && (row["IsUse"].ToString() != ""))
                {
                    model.IsUse = int.Parse(row["IsUse"].ToString());
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    // The date is formatted as text and parsed back in the current culture. The
                    // default format stops at seconds, so any fraction of a second is lost.
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    model.UpTime = DateTime.Parse(row["UpTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is a predicate without the WHERE keyword. For example, "IsUse=1" yields "...
        /// FROM dorbefen_TemplateGroup  where IsUse=1". A blank or whitespace-only value returns
        /// every row, and null throws on Trim. No ORDER BY is added, so the server decides the row
        /// order.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,Guid,Name,OfficialTemplate,Authen,Author,DownUrl,HttpUrl,ConPic,Pic,Con,IsUse,AddTime,UpTime ");
            builder.Append(" FROM dorbefen_TemplateGroup ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
