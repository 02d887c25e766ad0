/*
 * Reads and writes rows of the dorbefen_Video table and maps them to and from
 * Model.dorbefen_Video. A group of single-column lookups by v_ID returns the view count, static
 * HTML file name, category ID and detail-page template, each as a string that is empty when
 * nothing is found. UpViews increments the view counter, and Add, Update, Delete, Exists and
 * GetModel cover per-row create, read, update and delete. Each method builds its own SQL and hands
 * it to the static DbHelperSQL helper, so no state is shared between calls. Add, Update and
 * GetModel list the same columns, and a schema change must be made in all three.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
    /// <summary>
    /// 视频表
    /// </summary>
    public class dorbefen_Video:CMS.BasicDAL
    {
        public dorbefen_Video() { }

        #region BasicMethod
        /// <summary>
        /// 根据编号返回点击数
        /// </summary>
        public string GetViews(int id)
        {
            // The id is an int, so concatenating it can only add digits (or a leading minus sign)
            // to the statement.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select v_Views from dorbefen_Video where v_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());

            string Views = string.Empty;
            // An empty string means no row matched. Both checks are needed, because indexing
            // Tables[0] or Rows[0] on an empty result would throw.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // A NULL v_Views cell becomes "" through DBNull.ToString, so a matched row with no
                // count looks the same as a missing row. Otherwise the caller gets the integer as
                // text, for example "42".
                Views = ds.Tables[0].Rows[0][0].ToString();
            }

            return Views;
        }
        /// <summary>
        /// 更新点击
        /// </summary>
        public void UpViews(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // ISNULL handles a never-counted row: NULL+1 is NULL, so the column becomes 1 instead
            // of staying NULL, and a value of 41 becomes 42. The increment happens inside the
            // database in one statement. If no row has this id, nothing changes and no error is
            // raised.
            strSql.Append("Update dorbefen_Video Set v_Views=ISNULL(v_Views+1,1) Where v_ID=" + id);
            DbHelperSQL.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 返回静态附对应名
        /// </summary>
        public string GetHtmlFileById(int id)
        {
            StringBuilder strSql = new StringBuilder();

            // Same lookup pattern as GetViews, but for the stored static page name. The result is
            // "" when the row is missing or the column is NULL.
            strSql.Append("select v_HtmlFile from dorbefen_Video where v_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());

            string HtmlFile = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                HtmlFile = ds.Tables[0].Rows[0][0].ToString();
            }

            return HtmlFile;
        }        
        /// <summary>
        /// 根据编号返回栏目编号
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select CustomClassId from dorbefen_Video where v_ID=" + id);
            DataSet ds1 = DbHelperSQL.Query(strSql1.ToString());

            string CustomClassId = string.Empty;
            // The flag is true when the result is empty, so the negated test below reads the
            // category ID only when a row exists.
            bool IfCustomClassId = ds1.Tables.Count <= 0 || ds1.Tables[0].Rows.Count <= 0;
            if (!IfCustomClassId)
            {
                // The int category ID comes back as text, and as "" when the column is NULL.
                CustomClassId = ds1.Tables[0].Rows[0][0].ToString();
            }
            return CustomClassId;
        }
        /// <summary>
        /// 得到详细页面的模板路径
        /// </summary>
        public string GetTemPathById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join keeps only videos whose CustomClassId matches an existing category
            // row. A video with no matching category returns no rows, and the method gives "".
            strSql.Append("select CC.cc_Contemplate,CC.cc_Template from dorbefen_Video V,dorbefen_CustomClass CC where V.CustomClassId=CC.cc_ID and V.v_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());

            string TemPath = string.Empty;
            bool IfContemplate = ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0;
            if (!IfContemplate)
            {
                TemPath = ds.Tables[0].Rows[0][0].ToString();
                // The flag is reused here to mean the first template column is blank. A database
                // NULL has already become "" through ToString, so it is treated the same as an
                // empty string.
                IfContemplate = TemPath == null || TemPath == "";
                if (IfContemplate)
                {
                    // Fallback to the second template column. For example, if cc_Contemplate is
                    // empty and cc_Template holds "show.html", the result is "show.html". If both
                    // are empty, the result is "".
                    TemPath = ds.Tables[0].Rows[0][1].ToString();
                }
            }
            return TemPath;
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The column and table names are passed to the helper, which builds and runs the query
            // itself.
            return DbHelperSQL.GetMaxID("v_ID", "dorbefen_Video");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int v_ID)
        {
            StringBuilder strSql=new StringBuilder();
            // count(1) returns a single number even when nothing matches. The helper turns that
            // count into the boolean result.
            strSql.Append("select count(1) from dorbefen_Video");
            strSql.Append(" where v_ID=@v_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@v_ID", SqlDbType.Int,4)			};
            parameters[0].Value = v_ID;

            return DbHelperSQL.Exists(strSql.ToString(),parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.dorbefen_Video model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dorbefen_Video(");
            // The column list, the values list, the parameter array and the index assignments
            // below must stay in the same order. An index mismatch would quietly write one field
            // into another column of the same SQL type, or fail on a type conversion.
            strSql.Append("v_Attribute,v_Title,v_AbTitle,v_TitleColor,v_Tags,v_From,v_Author,v_Pic,v_AbCon,v_Con,v_KeyWords,v_Description,v_HtmlFile,v_HrefUrl,v_PlayFile,v_PlayTools,v_Ato,v_Uid,CustomClassId,v_AudiTing,v_Views,v_PageWay,v_IsAllowComment,v_IsCreated,v_Build,v_UpDateTime,v_AddTime)");
            strSql.Append(" values (");
            strSql.Append("@v_Attribute,@v_Title,@v_AbTitle,@v_TitleColor,@v_Tags,@v_From,@v_Author,@v_Pic,@v_AbCon,@v_Con,@v_KeyWords,@v_Description,@v_HtmlFile,@v_HrefUrl,@v_PlayFile,@v_PlayTools,@v_Ato,@v_Uid,@CustomClassId,@v_AudiTing,@v_Views,@v_PageWay,@v_IsAllowComment,@v_IsCreated,@v_Build,@v_UpDateTime,@v_AddTime)");
            // The trailing select returns the identity value produced by the insert in the same
            // batch. GetSingle reads it as the method's return value.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@v_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@v_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@v_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@v_From", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@v_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@v_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@v_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@v_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@v_PlayFile", SqlDbType.VarChar,4000),
					new SqlParameter("@v_PlayTools", SqlDbType.Int,4),
					new SqlParameter("@v_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@v_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@v_Views", SqlDbType.Int,4),
					new SqlParameter("@v_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@v_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@v_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@v_Build", SqlDbType.Bit,1),
					new SqlParameter("@v_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@v_AddTime", SqlDbType.DateTime)};
            // Indices 0 through 26 follow the parameter array exactly. For example, index 15 is
            // the Int parameter @v_PlayTools and index 21 is the Bit parameter @v_PageWay.
            parameters[0].Value = model.v_Attribute;
            parameters[1].Value = model.v_Title;
            parameters[2].Value = model.v_AbTitle;
            parameters[3].Value = model.v_TitleColor;
            parameters[4].Value = model.v_Tags;
            parameters[5].Value = model.v_From;
            parameters[6].Value = model.v_Author;
            parameters[7].Value = model.v_Pic;
            parameters[8].Value = model.v_AbCon;
            parameters[9].Value = model.v_Con;
            parameters[10].Value = model.v_KeyWords;
            parameters[11].Value = model.v_Description;
            parameters[12].Value = model.v_HtmlFile;
            parameters[13].Value = model.v_HrefUrl;
            parameters[14].Value = model.v_PlayFile;
            parameters[15].Value = model.v_PlayTools;
            parameters[16].Value = model.v_Ato;
            parameters[17].Value = model.v_Uid;
            parameters[18].Value = model.CustomClassId;
            parameters[19].Value = model.v_AudiTing;
            parameters[20].Value = model.v_Views;
            parameters[21].Value = model.v_PageWay;
            parameters[22].Value = model.v_IsAllowComment;
            parameters[23].Value = model.v_IsCreated;
            parameters[24].Value = model.v_Build;
            parameters[25].Value = model.v_UpDateTime;
            parameters[26].Value = model.v_AddTime;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // If the helper returns null instead of the new identity, the method reports 1.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // @@IDENTITY comes back as a numeric object, so Convert.ToInt32 is used rather
                // than a direct cast.
                return Convert.ToInt32(obj);
            }
            
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Model.dorbefen_Video model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except v_ID is overwritten, including v_Views and v_AddTime. A caller
            // that changes only a few fields should first load the row with GetModel, so that the
            // view count and creation time are written back unchanged.
            strSql.Append("update dorbefen_Video set ");
            strSql.Append("v_Attribute=@v_Attribute,");
            strSql.Append("v_Title=@v_Title,");
            strSql.Append("v_AbTitle=@v_AbTitle,");
            strSql.Append("v_TitleColor=@v_TitleColor,");
            strSql.Append("v_Tags=@v_Tags,");
            strSql.Append("v_From=@v_From,");
            strSql.Append("v_Author=@v_Author,");
            strSql.Append("v_Pic=@v_Pic,");
            strSql.Append("v_AbCon=@v_AbCon,");
            strSql.Append("v_Con=@v_Con,");
            strSql.Append("v_KeyWords=@v_KeyWords,");
            strSql.Append("v_Description=@v_Description,");
            strSql.Append("v_HtmlFile=@v_HtmlFile,");
            strSql.Append("v_HrefUrl=@v_HrefUrl,");
            strSql.Append("v_PlayFile=@v_PlayFile,");
            strSql.Append("v_PlayTools=@v_PlayTools,");
            strSql.Append("v_Ato=@v_Ato,");
            strSql.Append("v_Uid=@v_Uid,");
            strSql.Append("CustomClassId=@CustomClassId,");
            strSql.Append("v_AudiTing=@v_AudiTing,");
            strSql.Append("v_Views=@v_Views,");
            strSql.Append("v_PageWay=@v_PageWay,");
            strSql.Append("v_IsAllowComment=@v_IsAllowComment,");
            strSql.Append("v_IsCreated=@v_IsCreated,");
            strSql.Append("v_Build=@v_Build,");
            strSql.Append("v_UpDateTime=@v_UpDateTime,");
            strSql.Append("v_AddTime=@v_AddTime");
            // The key is matched through @v_ID. An id with no row updates nothing and raises no
            // error.
            strSql.Append(" where v_ID=@v_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@v_ID", SqlDbType.Int,4),
					new SqlParameter("@v_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@v_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@v_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@v_From", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@v_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@v_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@v_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@v_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@v_PlayFile", SqlDbType.VarChar,4000),
					new SqlParameter("@v_PlayTools", SqlDbType.Int,4),
					new SqlParameter("@v_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@v_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@v_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@v_Views", SqlDbType.Int,4),
					new SqlParameter("@v_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@v_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@v_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@v_Build", SqlDbType.Bit,1),
					new SqlParameter("@v_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@v_AddTime", SqlDbType.DateTime)};
            // The parameter array here starts with @v_ID, so every model field sits one index
            // higher than in Add. For example, v_Attribute is index 1 here but index 0 in Add.
            parameters[0].Value = model.v_ID;
            parameters[1].Value = model.v_Attribute;
            parameters[2].Value = model.v_Title;
            parameters[3].Value = model.v_AbTitle;
            parameters[4].Value = model.v_TitleColor;
            parameters[5].Value = model.v_Tags;
            parameters[6].Value = model.v_From;
            parameters[7].Value = model.v_Author;
            parameters[8].Value = model.v_Pic;
            parameters[9].Value = model.v_AbCon;
            parameters[10].Value = model.v_Con;
            parameters[11].Value = model.v_KeyWords;
            parameters[12].Value = model.v_Description;
            parameters[13].Value = model.v_HtmlFile;
            parameters[14].Value = model.v_HrefUrl;
            parameters[15].Value = model.v_PlayFile;
            parameters[16].Value = model.v_PlayTools;
            parameters[17].Value = model.v_Ato;
            parameters[18].Value = model.v_Uid;
            parameters[19].Value = model.CustomClassId;
            parameters[20].Value = model.v_AudiTing;
            parameters[21].Value = model.v_Views;
            parameters[22].Value = model.v_PageWay;
            parameters[23].Value = model.v_IsAllowComment;
            parameters[24].Value = model.v_IsCreated;
            parameters[25].Value = model.v_Build;
            parameters[26].Value = model.v_UpDateTime;
            parameters[27].Value = model.v_AddTime;
            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int v_ID)
        {
            
            StringBuilder strSql=new StringBuilder();
            // Deleting an id that does not exist affects zero rows and is not reported back.
            strSql.Append("delete dorbefen_Video ");
            strSql.Append(" where v_ID=@v_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@v_ID", SqlDbType.Int,4)			};
            parameters[0].Value = v_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.dorbefen_Video GetModel(int v_ID)
        {
            
            StringBuilder strSql=new StringBuilder();
            // top 1 guarantees at most one row. Every column that Add writes is read back, plus
            // v_ID.
            strSql.Append("select  top 1 v_ID,v_Attribute,v_Title,v_AbTitle,v_TitleColor,v_Tags,v_From,v_Author,v_Pic,v_AbCon,v_Con,v_KeyWords,v_Description,v_HtmlFile,v_HrefUrl,v_PlayFile,v_PlayTools,v_Ato,v_Uid,CustomClassId,v_AudiTing,v_Views,v_PageWay,v_IsAllowComment,v_IsCreated,v_Build,v_UpDateTime,v_AddTime from dorbefen_Video ");
            strSql.Append(" where v_ID=@v_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@v_ID", SqlDbType.Int,4)			};
            parameters[0].Value = v_ID;

            // The model is created before the query runs, but it is returned only when a row is
            // found. Otherwise the method returns null.
            Model.dorbefen_Video model=new Model.dorbefen_Video();
            DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            if(ds.Tables[0].Rows.Count>0)
            {
                // Each nullable numeric column is parsed only when its text is non-empty. A NULL
                // cell becomes "" through ToString, so the model field keeps its default value.
                if(ds.Tables[0].Rows[0]["v_ID"].ToString()!="")
                {
                    model.v_ID=int.Parse(ds.Tables[0].Rows[0]["v_ID"].ToString());
                }
                // String columns are copied as text. A NULL cell becomes "" rather than null.
                model.v_Attribute=ds.Tables[0].Rows[0]["v_Attribute"].ToString();
                model.v_Title=ds.Tables[0].Rows[0]["v_Title"].ToString();
                model.v_AbTitle=ds.Tables[0].Rows[0]["v_AbTitle"].ToString();
                model.v_TitleColor=ds.Tables[0].Rows[0]["v_TitleColor"].ToString();
                model.v_Tags=ds.Tables[0].Rows[0]["v_Tags"].ToString();
                model.v_From=ds.Tables[0].Rows[0]["v_From"].ToString();
                model.v_Author=ds.Tables[0].Rows[0]["v_Author"].ToString();
                model.v_Pic=ds.Tables[0].Rows[0]["v_Pic"].ToString();
                model.v_AbCon=ds.Tables[0].Rows[0]["v_AbCon"].ToString();
                model.v_Con=ds.Tables[0].Rows[0]["v_Con"].ToString();
                model.v_KeyWords=ds.Tables[0].Rows[0]["v_KeyWords"].ToString();
                model.v_Description=ds.Tables[0].Rows[0]["v_Description"].ToString();
                model.v_HtmlFile=ds.Tables[0].Rows[0]["v_HtmlFile"].ToString();
                model.v_HrefUrl=ds.Tables[0].Rows[0]["v_HrefUrl"].ToString();
                model.v_PlayFile=ds.Tables[0].Rows[0]["v_PlayFile"].ToString();
                if(ds.Tables[0].Rows[0]["v_PlayTools"].ToString()!="")
                {
                    model.v_PlayTools=int.Parse(ds.Tables[0].Rows[0]["v_PlayTools"].ToString());
                }
                model.v_Ato=ds.Tables[0].Rows[0]["v_Ato"].ToString();
                if(ds.Tables[0].Rows[0]["v_Uid"].ToString()!="")
                {
                    model.v_Uid=int.Parse(ds.Tables[0].Rows[0]["v_Uid"].ToString());
                }
                if(ds.Tables[0].Rows[0]["CustomClassId"].ToString()!="")
                {
                    model.CustomClassId=int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
                }
                if(ds.Tables[0].Rows[0]["v_AudiTing"].ToString()!="")
                {
                    model.v_AudiTing=int.Parse(ds.Tables[0].Rows[0]["v_AudiTing"].ToString());
                }
                if(ds.Tables[0].Rows[0]["v_Views"].ToString()!="")
                {
                    model.v_Views=int.Parse(ds.Tables[0].Rows[0]["v_Views"].ToString());
                }
                if(ds.Tables[0].Rows[0]["v_PageWay"].ToString()!="")
                {
                    // A bit column reads back as a bool, whose ToString gives "True", so the
                    // lowercase comparison matches it. The "1" comparison also accepts a numeric
                    // representation. Any other non-empty text sets false, and NULL leaves the
                    // default.
                    if((ds.Tables[0].Rows[0]["v_PageWay"].ToString()=="1")||(ds.Tables[0].Rows[0]["v_PageWay"].ToString().ToLower()=="true"))
                    {
                        model.v_PageWay=true;
                    }
                    else
                    {
                        model.v_PageWay=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["v_IsAllowComment"].ToString()!="")
                {
                    // Same bit decoding as v_PageWay: "1" or case-insensitive "true" gives true,
                    // other non-empty text gives false.
                    if((ds.Tables[0].Rows[0]["v_IsAllowComment"].ToString()=="1")||(ds.Tables[0].Rows[0]["v_IsAllowComment"].ToString().ToLower()=="true"))
                    {
                        model.v_IsAllowComment=true;
                    }
                    else
                    {
                        model.v_IsAllowComment=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["v_IsCreated"].ToString()!="")
                {
                    // Same bit decoding for the generated flag. A NULL cell leaves the model's
                    // default.
                    if((ds.Tables[0].Rows[0]["v_IsCreated"].ToString()=="1")||(ds.Tables[0].Rows[0]["v_IsCreated"].ToString().ToLower()=="true"))
                    {
                        model.v_IsCreated=true;
                    }
                    else
                    {
                        model.v_IsCreated=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["v_Build"].ToString()!="")
                {
                    // Same bit decoding for v_Build.
                    if((ds.Tables[0].Rows[0]["v_Build"].ToString()=="1")||(ds.Tables[0].Rows[0]["v_Build"].ToString().ToLower()=="true"))
                    {
                        model.v_Build=true;
                    }
                    else
                    {
                        model.v_Build=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["v_UpDateTime"].ToString()!="")
                {
                    // The datetime is converted to text and parsed back, both using the current
                    // culture, which rebuilds the DateTime value. A NULL cell skips this and
                    // leaves the default.
                    model.v_UpDateTime=DateTime.Parse(ds.Tables[0].Rows[0]["v_UpDateTime"].ToString());
                }
                if(ds.Tables[0].Rows[0]["v_AddTime"].ToString()!="")
                {
                    model.v_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["v_AddTime"].ToString());
                }
                return model;
            }
            else
            {
                // Callers must check for null, because a missing id does not throw.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select v_ID,v_Attribute,v_Title,v_AbTitle,v_TitleColor,v_Tags,v_From,v_Author,v_Pic,v_AbCon,v_Con,v_KeyWords,v_Description,v_HtmlFile,v_HrefUrl,v_PlayFile,v_PlayTools,v_Ato,v_Uid,CustomClassId,v_AudiTing,v_Views,v_PageWay,v_IsAllowComment,v_IsCreated,v_Build,v_UpDateTime,v_AddTime ");
            strSql.Append(" FROM dorbefen_Video ");
            // strWhere is appended verbatim after "where" with no parameters. An empty or
            // whitespace-only string returns the whole table. Calling Trim on a null strWhere
            // throws NullReferenceException.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // The whole result comes back as a DataSet in the column order listed above. No sort
            // order is applied.
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Delegates to the inherited paging overload with the table name and a newest-first
            // sort on v_ID. The two ref arguments are passed straight through, so the caller
            // receives whatever that overload writes into them.
            return GetListPage("dorbefen_video", "v_ID desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }

        #endregion  BasicMethod
    }
}
