/*
 * Persists records of the dorbefen_Plug table, keyed by an integer Id, with 24 data columns of
 * text, integer flags and date-times, through DbHelperSQL. Add and Update bind every data column
 * as a typed SqlParameter, in one fixed order shared by the column list, the parameter array and
 * the value assignments. Delete and GetModel work by Id, and GetList adds a caller-written where
 * clause. DataRowToModel turns result rows into model objects; GetModel uses it, and callers can
 * use it on rows from GetList, which selects the same columns.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Plug
    {
        public dorbefen_Plug()
        {
        }

        /// <summary>
        /// Inserts one plug row and returns the identity the database generated for it, or 0 if
        /// GetSingle returns null.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Plug model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Plug(");
            // Id is absent here, so the database generates it. The order of these 24 names is the
            // order used in the values list and the parameter array below.
            builder.Append("PlugGuid,PlugName,PlugNameEn,PlugIcon,Author,Con,IsEnable,DownloadAddress,HttpUrl,IsOfficial,IsCertification,SetUpDir,SetUpTime,InfoXmlFile,TableXmlFile,TableSqlFile,TableNameList,PlugZip,PlugZipBulidTime,AddTime,UpTime,IsEdit,DefaultPage,ApiCon)");
            builder.Append(" values (");
            // Each @name must also appear in the parameter array, or SQL Server rejects the
            // statement for an undeclared variable.
            builder.Append("@PlugGuid,@PlugName,@PlugNameEn,@PlugIcon,@Author,@Con,@IsEnable,@DownloadAddress,@HttpUrl,@IsOfficial,@IsCertification,@SetUpDir,@SetUpTime,@InfoXmlFile,@TableXmlFile,@TableSqlFile,@TableNameList,@PlugZip,@PlugZipBulidTime,@AddTime,@UpTime,@IsEdit,@DefaultPage,@ApiCon)");
            builder.Append(";select @@IDENTITY");
            // Text columns are bound as VarChar with size 4000, the flags IsEnable, IsOfficial,
            // IsCertification and IsEdit as Int, and SetUpTime, AddTime and UpTime as DateTime.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@PlugGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugName", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugNameEn", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugIcon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@IsEnable", SqlDbType.Int, 4),
                new SqlParameter("@DownloadAddress", SqlDbType.VarChar, 4000),
                new SqlParameter("@HttpUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@IsOfficial", SqlDbType.Int, 4),
                new SqlParameter("@IsCertification", SqlDbType.Int, 4),
                new SqlParameter("@SetUpDir", SqlDbType.VarChar, 4000),
                new SqlParameter("@SetUpTime", SqlDbType.DateTime),
                new SqlParameter("@InfoXmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@TableXmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@TableSqlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@TableNameList", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugZip", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugZipBulidTime", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@IsEdit", SqlDbType.Int, 4),
                new SqlParameter("@DefaultPage", SqlDbType.VarChar, 4000),
                new SqlParameter("@ApiCon", SqlDbType.VarChar, 4000)
            };
            // Indices 0 to 23 follow the array order exactly; inserting a column means shifting
            // every later index.
            parameterValues[0].Value = model.PlugGuid;
            parameterValues[1].Value = model.PlugName;
            parameterValues[2].Value = model.PlugNameEn;
            parameterValues[3].Value = model.PlugIcon;
            parameterValues[4].Value = model.Author;
            parameterValues[5].Value = model.Con;
            parameterValues[6].Value = model.IsEnable;
            parameterValues[7].Value = model.DownloadAddress;
            parameterValues[8].Value = model.HttpUrl;
            parameterValues[9].Value = model.IsOfficial;
            parameterValues[10].Value = model.IsCertification;
            parameterValues[11].Value = model.SetUpDir;
            parameterValues[12].Value = model.SetUpTime;
            parameterValues[13].Value = model.InfoXmlFile;
            parameterValues[14].Value = model.TableXmlFile;
            parameterValues[15].Value = model.TableSqlFile;
            parameterValues[16].Value = model.TableNameList;
            parameterValues[17].Value = model.PlugZip;
            parameterValues[18].Value = model.PlugZipBulidTime;
            parameterValues[19].Value = model.AddTime;
            parameterValues[20].Value = model.UpTime;
            parameterValues[21].Value = model.IsEdit;
            parameterValues[22].Value = model.DefaultPage;
            parameterValues[23].Value = model.ApiCon;
            // @@IDENTITY comes back as a numeric scalar and is narrowed with Convert.ToInt32.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Writes all 24 data columns, AddTime included, from the model into the row whose Id
        /// equals model.Id. Fields the caller did not set overwrite the stored values, so a partial
        /// change normally starts from GetModel.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Plug model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Plug set ");
            builder.Append("PlugGuid=@PlugGuid,");
            builder.Append("PlugName=@PlugName,");
            builder.Append("PlugNameEn=@PlugNameEn,");
            builder.Append("PlugIcon=@PlugIcon,");
            builder.Append("Author=@Author,");
            builder.Append("Con=@Con,");
            builder.Append("IsEnable=@IsEnable,");
            builder.Append("DownloadAddress=@DownloadAddress,");
            builder.Append("HttpUrl=@HttpUrl,");
            builder.Append("IsOfficial=@IsOfficial,");
            builder.Append("IsCertification=@IsCertification,");
            builder.Append("SetUpDir=@SetUpDir,");
            builder.Append("SetUpTime=@SetUpTime,");
            builder.Append("InfoXmlFile=@InfoXmlFile,");
            builder.Append("TableXmlFile=@TableXmlFile,");
            builder.Append("TableSqlFile=@TableSqlFile,");
            builder.Append("TableNameList=@TableNameList,");
            builder.Append("PlugZip=@PlugZip,");
            builder.Append("PlugZipBulidTime=@PlugZipBulidTime,");
            builder.Append("AddTime=@AddTime,");
            builder.Append("UpTime=@UpTime,");
            builder.Append("IsEdit=@IsEdit,");
            builder.Append("DefaultPage=@DefaultPage,");
            builder.Append("ApiCon=@ApiCon");
            // The key is matched last, and its parameter sits at index 24, after the 24 data
            // values.
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@PlugGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugName", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugNameEn", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugIcon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Author", SqlDbType.VarChar, 4000),
                new SqlParameter("@Con", SqlDbType.VarChar, 4000),
                new SqlParameter("@IsEnable", SqlDbType.Int, 4),
                new SqlParameter("@DownloadAddress", SqlDbType.VarChar, 4000),
                new SqlParameter("@HttpUrl", SqlDbType.VarChar, 4000),
                new SqlParameter("@IsOfficial", SqlDbType.Int, 4),
                new SqlParameter("@IsCertification", SqlDbType.Int, 4),
                new SqlParameter("@SetUpDir", SqlDbType.VarChar, 4000),
                new SqlParameter("@SetUpTime", SqlDbType.DateTime),
                new SqlParameter("@InfoXmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@TableXmlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@TableSqlFile", SqlDbType.VarChar, 4000),
                new SqlParameter("@TableNameList", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugZip", SqlDbType.VarChar, 4000),
                new SqlParameter("@PlugZipBulidTime", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@IsEdit", SqlDbType.Int, 4),
                new SqlParameter("@DefaultPage", SqlDbType.VarChar, 4000),
                new SqlParameter("@ApiCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.PlugGuid;
            parameterValues[1].Value = model.PlugName;
            parameterValues[2].Value = model.PlugNameEn;
            parameterValues[3].Value = model.PlugIcon;
            parameterValues[4].Value = model.Author;
            parameterValues[5].Value = model.Con;
            parameterValues[6].Value = model.IsEnable;
            parameterValues[7].Value = model.DownloadAddress;
            parameterValues[8].Value = model.HttpUrl;
            parameterValues[9].Value = model.IsOfficial;
            parameterValues[10].Value = model.IsCertification;
            parameterValues[11].Value = model.SetUpDir;
            parameterValues[12].Value = model.SetUpTime;
            parameterValues[13].Value = model.InfoXmlFile;
            parameterValues[14].Value = model.TableXmlFile;
            parameterValues[15].Value = model.TableSqlFile;
            parameterValues[16].Value = model.TableNameList;
            parameterValues[17].Value = model.PlugZip;
            parameterValues[18].Value = model.PlugZipBulidTime;
            parameterValues[19].Value = model.AddTime;
            parameterValues[20].Value = model.UpTime;
            parameterValues[21].Value = model.IsEdit;
            parameterValues[22].Value = model.DefaultPage;
            parameterValues[23].Value = model.ApiCon;
            // model.Id selects the row and is not itself updated.
            parameterValues[24].Value = model.Id;
            // Returns true only when ExecuteSql reports a count above zero.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the row with this Id through a bound parameter. The result is false when
        /// ExecuteSql reports zero.
        /// </summary>
        public bool Delete(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Plug ");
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
        /// Returns a fully mapped plug for this Id, or null when the first result table has no
        /// rows.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Plug GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            // The column list matches the one in GetList, so rows from either query map the same
            // way in DataRowToModel.
            builder.Append("select  top 1 Id,PlugGuid,PlugName,PlugNameEn,PlugIcon,Author,Con,IsEnable,DownloadAddress,HttpUrl,IsOfficial,IsCertification,SetUpDir,SetUpTime,InfoXmlFile,TableXmlFile,TableSqlFile,TableNameList,PlugZip,PlugZipBulidTime,AddTime,UpTime,IsEdit,DefaultPage,ApiCon from dorbefen_Plug ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model field by field from a row. A null row gives a model with default values,
        /// and a row lacking any listed column throws at the DataRow indexer.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Plug DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Plug model = new MelnoLia.Data.Model.dorbefen_Plug();
            if (row != null)
            {
                // NULL values reach the row as DBNull.Value, whose ToString() is "". Numeric and
                // date columns test for "", so a NULL leaves the model's default instead of
                // failing in int.Parse or DateTime.Parse.
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                // Text columns are copied without the empty check, so a NULL PlugGuid becomes ""
                // rather than null.
                if (row["PlugGuid"] != null)
                {
                    model.PlugGuid = row["PlugGuid"].ToString();
                }
                if (row["PlugName"] != null)
                {
                    model.PlugName = row["PlugName"].ToString();
                }
                if (row["PlugNameEn"] != null)
                {
                    model.PlugNameEn = row["PlugNameEn"].ToString();
                }
                if (row["PlugIcon"] != null)
                {
                    model.PlugIcon = row["PlugIcon"].ToString();
                }
                if (row["Author"] != null)
                {
                    model.Author = row["Author"].ToString();
                }
                if (row["Con"] != null)
                {
                    model.Con = row["Con"].ToString();
                }
                // The flag columns IsEnable, IsOfficial, IsCertification and IsEdit are parsed as
                // plain integers, so any stored int value passes through unchanged.
                if ((row["IsEnable"] != null) && (row["IsEnable"].ToString() != ""))
                {
                    model.IsEnable = int.Parse(row["IsEnable"].ToString());
                }
                if (row["DownloadAddress"] != null)
                {
                    model.DownloadAddress = row["DownloadAddress"].ToString();
                }
                if (row["HttpUrl"] != null)
                {
                    model.HttpUrl = row["HttpUrl"].ToString();
                }
                if ((row["IsOfficial"] != null) && (row["IsOfficial"].ToString() != ""))
                {
                    model.IsOfficial = int.Parse(row["IsOfficial"].ToString());
                }
                if ((row["IsCertification"] != null) && (row["IsCertification"].ToString() != ""))
                {
                    model.IsCertification = int.Parse(row["IsCertification"].ToString());
                }
                if (row["SetUpDir"] != null)
                {
                    model.SetUpDir = row["SetUpDir"].ToString();
                }
                // SetUpTime, AddTime and UpTime are rebuilt with DateTime.Parse from each value's
                // ToString() text.
                if ((row["SetUpTime"] != null) && (row["SetUpTime"].ToString() != ""))
                {
                    model.SetUpTime = DateTime.Parse(row["SetUpTime"].ToString());
                }
                if (row["InfoXmlFile"] != null)
                {
                    model.InfoXmlFile = row["InfoXmlFile"].ToString();
                }
                if (row["TableXmlFile"] != null)
                {
                    model.TableXmlFile = row["TableXmlFile"].ToString();
                }
                if (row["TableSqlFile"] != null)
                {
                    model.TableSqlFile = row["TableSqlFile"].ToString();
                }
                if (row["TableNameList"] != null)
                {
                    model.TableNameList = row["TableNameList"].ToString();
                }
                if (row["PlugZip"] != null)
                {
                    model.PlugZip = row["PlugZip"].ToString();
                }
                // Read as text, matching the VarChar binding used when it is written.
                if (row["PlugZipBulidTime"] != null)
                {
                    model.PlugZipBulidTime = row["PlugZipBulidTime"].ToString();
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    model.UpTime = DateTime.Parse(row["UpTime"].ToString());
                }
                if ((row["IsEdit"] != null) && (row["IsEdit"].ToString() != ""))
                {
                    model.IsEdit = int.Parse(row["IsEdit"].ToString());
                }
                if (row["DefaultPage"] != null)
                {
                    model.DefaultPage = row["DefaultPage"].ToString();
                }
                if (row["ApiCon"] != null)
                {
                    model.ApiCon = row["ApiCon"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Lists every plug column with an optional filter and no ordering, so row order is left to
        /// the database.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,PlugGuid,PlugName,PlugNameEn,PlugIcon,Author,Con,IsEnable,DownloadAddress,HttpUrl,IsOfficial,IsCertification,SetUpDir,SetUpTime,InfoXmlFile,TableXmlFile,TableSqlFile,TableNameList,PlugZip,PlugZipBulidTime,AddTime,UpTime,IsEdit,DefaultPage,ApiCon ");
            builder.Append(" FROM dorbefen_Plug ");
            // strWhere is appended after where as given, such as "IsEnable = 1". A blank value
            // returns every row, and null throws at Trim().
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
