/*
 * Stores and loads dorbefen_Template rows; each holds a Guid kept as text, two content fields Acon
 * and Con, a FilePath, a DataTid, a ConTable name, a TYPE, a GroupGuid, and add and update times.
 * The integer ID is the key: Add returns it, Update, Delete and GetModel select by it, and
 * DeleteList removes several rows at once. GetList selects the same columns that DataRowToModel
 * reads, so its rows can be converted with that method as GetModel does. The class has no fields.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Template
    {
        public dorbefen_Template()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Template model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Template(");
            builder.Append("Guid,Acon,Con,FilePath,DataTid,ConTable,TYPE,GroupGuid,AddTime,UpTime)");
            builder.Append(" values (");
            builder.Append("@Guid,@Acon,@Con,@FilePath,@DataTid,@ConTable,@TYPE,@GroupGuid,@AddTime,@UpTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Acon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@FilePath", SqlDbType.VarChar, 4000),
                new SqlParameter("@DataTid", SqlDbType.Int, 4),
                new SqlParameter("@ConTable", SqlDbType.VarChar, 4000),
                new SqlParameter("@TYPE", SqlDbType.Int, 4),
                new SqlParameter("@GroupGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime)
            };
            // dorbefen_SinglePage.GetTemPathById matches templates to custom classes by comparing
            // this Guid column with cc_ContemplateGuid or cc_TemplateGuid. The text stored here
            // must equal one of those values for that lookup to find this template's FilePath.
            parameterValues[0].Value = model.Guid;
            parameterValues[1].Value = model.Acon;
            parameterValues[2].Value = model.Con;
            parameterValues[3].Value = model.FilePath;
            parameterValues[4].Value = model.DataTid;
            parameterValues[5].Value = model.ConTable;
            parameterValues[6].Value = model.TYPE;
            parameterValues[7].Value = model.GroupGuid;
            parameterValues[8].Value = model.AddTime;
            parameterValues[9].Value = model.UpTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all ten data columns of the row whose ID equals model.ID, including Guid and
        /// AddTime. UpTime is not stamped here and takes whatever model.UpTime holds. A caller
        /// should pass a fully loaded model, such as one from GetModel. Returns true when a row
        /// matched.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Template model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Template set ");
            builder.Append("Guid=@Guid,");
            builder.Append("Acon=@Acon,");
            builder.Append("Con=@Con,");
            builder.Append("FilePath=@FilePath,");
            builder.Append("DataTid=@DataTid,");
            builder.Append("ConTable=@ConTable,");
            builder.Append("TYPE=@TYPE,");
            builder.Append("GroupGuid=@GroupGuid,");
            builder.Append("AddTime=@AddTime,");
            builder.Append("UpTime=@UpTime");
            builder.Append(" where ID=@ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Acon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@FilePath", SqlDbType.VarChar, 4000),
                new SqlParameter("@DataTid", SqlDbType.Int, 4),
                new SqlParameter("@ConTable", SqlDbType.VarChar, 4000),
                new SqlParameter("@TYPE", SqlDbType.Int, 4),
                new SqlParameter("@GroupGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.Guid;
            parameterValues[1].Value = model.Acon;
            parameterValues[2].Value = model.Con;
            parameterValues[3].Value = model.FilePath;
            parameterValues[4].Value = model.DataTid;
            parameterValues[5].Value = model.ConTable;
            parameterValues[6].Value = model.TYPE;
            parameterValues[7].Value = model.GroupGuid;
            parameterValues[8].Value = model.AddTime;
            parameterValues[9].Value = model.UpTime;
            // @ID is the last of eleven parameters, at index 10, and the assignments above follow
            // the array order one to one.
            parameterValues[10].Value = model.ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when no template has this ID, since the affected-row count is then 0.
        /// </summary>
        public bool Delete(int ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Template ");
            builder.Append(" where ID=@ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Template ");
            builder.Append(" where ID in (" + IDlist + ")  ");
            // Returns true when at least one row was deleted. Ids that match nothing give false,
            // and an empty string leaves "in ()", which SQL Server rejects as a syntax error.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// "top 1" on the key yields at most one row, and no match returns null. Tables[0] is read
        /// without checking the table count.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Template GetModel(int ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 ID,Guid,Acon,Con,FilePath,DataTid,ConTable,TYPE,GroupGuid,AddTime,UpTime from dorbefen_Template ");
            builder.Append(" where ID=@ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Integer and date columns are parsed only when their text is non-empty, so DBNull leaves
        /// ID, DataTid, TYPE, AddTime and UpTime as the constructor set them. The six string
        /// columns are only null-checked, so a DBNull Guid or FilePath becomes "" rather than null.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Template DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Template model = new MelnoLia.Data.Model.dorbefen_Template();
            if (row != null)
            {
                if ((row["ID"] != null) && (row["ID"].ToString() != ""))
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["Guid"] != null)
                {
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Acon"] != null)
                {
                    model.Acon = row["Acon"].ToString();
                }
                if (row["Con"] != null)
                {
                    model.Con = row["Con"].ToString();
                }
                if (row["FilePath"] != null)
                {
                    model.FilePath = row["FilePath"].ToString();
                }
                if ((row["DataTid"] != null) && (row["DataTid"].ToString() != ""))
                {
                    model.DataTid = int.Parse(row["DataTid"].ToString());
                }
                if (row["ConTable"] != null)
                {
                    model.ConTable = row["ConTable"].ToString();
                }
                if ((row["TYPE"] != null) && (row["TYPE"].ToString() != ""))
                {
                    model.TYPE = int.Parse(row["TYPE"].ToString());
                }
                if (row["GroupGuid"] != null)
                {
                    model.GroupGuid = row["GroupGuid"].ToString();
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    model.UpTime = DateTime.Parse(row["UpTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,Guid,Acon,Con,FilePath,DataTid,ConTable,TYPE,GroupGuid,AddTime,UpTime ");
            builder.Append(" FROM dorbefen_Template ");
            // A whitespace-only strWhere lists every template and a null one throws at Trim. Any
            // other text follows "where" as raw SQL, for example "TYPE=1".
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
