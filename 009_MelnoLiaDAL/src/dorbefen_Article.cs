/*
 * Reads and writes rows of the dorbefen_Article table through the static DbHelperSQL helper, one
 * statement per call. A set of single-value lookups (view count, generated HTML path, owning
 * column id, template path) splices the integer id straight into the SQL text and returns an empty
 * string when nothing comes back. The standard exists, insert, update, delete and fetch methods
 * pass their values as typed SqlParameter objects instead. GetModel turns one row into a
 * MelnoLia.Model.dorbefen_Article, and Add and Update map that same model's properties back onto
 * the columns. The class keeps no fields, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
    /// <summary>
    /// 数据访问类:dorbefen_Article
    /// </summary>
    public class dorbefen_Article:MelnoLia.DAL.CMS.BasicDAL
    {
         /// <summary>
         /// Nothing is set up here, because the class holds no state of its own.
         /// </summary>
         public dorbefen_Article() {  }


        /// <summary>
        /// 通过文章Id，获取某文章浏览次数
        /// </summary>
        /// <param name="id">文章ID</param>
        /// <returns>文章浏览量</returns>
        public string GetViews(int id)
         {
             StringBuilder strSql = new StringBuilder();
             // Because id is an int, the appended text is only a number; for id 42 the statement
             // ends in art_ID=42.
             strSql.Append("select art_Views from dorbefen_Article where art_ID=" + id + "");
             DataSet dt = DbHelperSQL.Query(strSql.ToString());
             string viewsNum = string.Empty;
             // Checking both the table count and the row count means a missing article gives ""
             // instead of an index exception. A NULL art_Views also gives "", since DBNull
             // converts to an empty string.
             if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
             {
                 viewsNum = dt.Tables[0].Rows[0][0].ToString();
             }
             return viewsNum;
         }

        /// <summary>
        /// 通过文章Id，修改某文章浏览次数
        /// </summary>
        public void UpViews(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // ISNULL handles a counter that was never set: NULL+1 is NULL, so the column becomes
            // 1, while a stored 7 becomes 8. The read-add-write happens inside one UPDATE, so this
            // method never needs GetViews first. An id with no row simply matches zero rows.
            strSql.Append("Update dorbefen_Article Set art_Views=ISNULL(art_Views+1,1) Where art_ID=" + id + "");
            DbHelperSQL.ExecuteSql(strSql.ToString()); 
        }

        #region 

        /// <summary>
        /// 供Article.aspx(前台文体详细页使用),通过文章Id，找到该文章生成HTML的路径
        /// </summary>
        public string GetArticleHtmlFileById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // Same single-column lookup pattern as GetViews, reading the stored path of the
            // generated page.
            strSql.Append("select art_HtmlFile from dorbefen_Article where art_ID=" + id + "");
            DataSet dt = DbHelperSQL.Query(strSql.ToString());
            string ArtHtmlFile = string.Empty;
            if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
            {
                // Returns "" both when no article has this id and when art_HtmlFile is NULL, so
                // callers cannot tell those two cases apart.
                ArtHtmlFile = dt.Tables[0].Rows[0][0].ToString();
            }
            return ArtHtmlFile;
        }


        /// <summary>
        /// 通过ID，查看该文章的所属栏目
        /// </summary>
        /// <param name="id">文章ID</param>
        /// <returns>文章所属栏目ID</returns>
        public string GetCustomClassIdById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The owning column id comes back as text and not as an int, so callers parse it
            // themselves.
            strSql.Append("select CustomClassId from dorbefen_Article where art_ID=" + id + "");
            DataSet dt = DbHelperSQL.Query(strSql.ToString());
            string CustomClassId = string.Empty;
            if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
            {
                // "" means either no such article or a NULL CustomClassId; callers that parse the
                // result need to handle "".
                CustomClassId = dt.Tables[0].Rows[0][0].ToString();
            }
            return CustomClassId;
        }

        /// <summary>
        /// 通过文章Id，查看该栏目隶属的模板类别以及模板文件
        /// </summary>
        public string GetTemPathById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The comma join keeps only articles whose CustomClassId matches a cc_ID in
            // dorbefen_CustomClass. An article pointing at a missing column therefore yields no
            // row and the method returns "".
            strSql.Append(" select CC.cc_Contemplate,CC.cc_Template from dorbefen_Article A,dorbefen_CustomClass CC ");
            strSql.Append(" where A.CustomClassId=CC.cc_ID and A.art_ID="+id+"");
            DataSet dt = DbHelperSQL.Query(strSql.ToString());
            string tPath = string.Empty;
            if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
            {
                // Column 0 (cc_Contemplate) takes priority; only when it is empty or NULL does the
                // method fall back to column 1 (cc_Template).
                tPath = dt.Tables[0].Rows[0][0].ToString();
                if (tPath == null || tPath == "")
                {
                    // Example: a row with cc_Contemplate NULL and cc_Template "news.htm" returns
                    // "news.htm", while a non-empty cc_Contemplate would be returned as is.
                    tPath = dt.Tables[0].Rows[0][1].ToString();
                }
            }
            return tPath;
        }

        #endregion

        #region  BasicMethod

        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <returns>art_field</returns>
        public int GetMaxId()
        {
            // Passes the id column and the table name to the shared helper and returns its result
            // unchanged.
            return DbHelperSQL.GetMaxID("art_ID", "dorbefen_Article");
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int art_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) gives 0 when the id is absent and 1 when it is present; the helper turns
            // that count into the boolean.
            strSql.Append("select count(1) from dorbefen_Article");
            strSql.Append(" where art_ID=@art_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@art_ID", SqlDbType.Int,4)			};
            // The id travels as a typed Int parameter instead of being concatenated, unlike the
            // lookups above.
            parameters[0].Value = art_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Article model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dorbefen_Article(");
            // art_ID and art_Views are left out of the column list, so their values on a new row
            // come from the table definition. The column list, the values list and the parameter
            // array below must all stay in the same order.
            strSql.Append("art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime)");
            strSql.Append(" values (");
            strSql.Append("@art_Attribute,@art_Title,@art_AbTitle,@art_TitleColor,@art_Tags,@art_From,@art_Author,@art_Pic,@art_AbCon,@art_Con,@art_KeyWords,@art_Description,@art_HtmlFile,@art_HrefUrl,@art_Ato,@art_Uid,@CustomClassId,@art_AudiTing,@art_PageWay,@art_IsAllowComment,@art_IsCreated,@art_Build,@art_UpDateTime,@art_AddTime)");
            // The batch's second statement returns @@IDENTITY, the last identity value produced in
            // this session. GetSingle reads it back as the insert's result.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@art_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@art_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@art_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@art_From", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@art_AbCon", SqlDbType.VarChar,500),
					new SqlParameter("@art_Con", SqlDbType.Text,int.MaxValue),
					new SqlParameter("@art_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@art_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@art_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@art_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@art_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@art_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@art_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@art_Build", SqlDbType.Bit,1),
					new SqlParameter("@art_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@art_AddTime", SqlDbType.DateTime)};
            // Each index must match the position of its parameter in the array above; for example
            // index 15 is @art_Uid and index 23 is @art_AddTime. Inserting a column in the middle
            // means renumbering every index after it.
            parameters[0].Value = model.art_Attribute;
            parameters[1].Value = model.art_Title;
            parameters[2].Value = model.art_AbTitle;
            parameters[3].Value = model.art_TitleColor;
            parameters[4].Value = model.art_Tags;
            parameters[5].Value = model.art_From;
            parameters[6].Value = model.art_Author;
            parameters[7].Value = model.art_Pic;
            parameters[8].Value = model.art_AbCon;
            parameters[9].Value = model.art_Con;
            parameters[10].Value = model.art_KeyWords;
            parameters[11].Value = model.art_Description;
            parameters[12].Value = model.art_HtmlFile;
            parameters[13].Value = model.art_HrefUrl;
            parameters[14].Value = model.art_Ato;
            parameters[15].Value = model.art_Uid;
            parameters[16].Value = model.CustomClassId;
            parameters[17].Value = model.art_AudiTing;
            parameters[18].Value = model.art_PageWay;
            parameters[19].Value = model.art_IsAllowComment;
            parameters[20].Value = model.art_IsCreated;
            parameters[21].Value = model.art_Build;
            parameters[22].Value = model.art_UpDateTime;
            parameters[23].Value = model.art_AddTime;

            // GetSingle is expected to return the first column of the first result, which here is
            // the identity value.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                // When the helper returns null, the method reports 1 and not a real identity
                // value.
                return 1;
            }
            else
            {
                // @@IDENTITY comes back as a numeric value, so Convert.ToInt32 narrows it; an
                // identity of 57 returns 57.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Article model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every listed column is overwritten, including art_Views and art_AddTime. The model
            // passed in should hold current values for all of them, for example by loading it with
            // GetModel, or those columns take whatever the model holds.
            strSql.Append("update dorbefen_Article set ");
            strSql.Append("art_Attribute=@art_Attribute,");
            strSql.Append("art_Title=@art_Title,");
            strSql.Append("art_AbTitle=@art_AbTitle,");
            strSql.Append("art_TitleColor=@art_TitleColor,");
            strSql.Append("art_Tags=@art_Tags,");
            strSql.Append("art_From=@art_From,");
            strSql.Append("art_Author=@art_Author,");
            strSql.Append("art_Pic=@art_Pic,");
            strSql.Append("art_AbCon=@art_AbCon,");
            strSql.Append("art_Con=@art_Con,");
            strSql.Append("art_KeyWords=@art_KeyWords,");
            strSql.Append("art_Description=@art_Description,");
            strSql.Append("art_HtmlFile=@art_HtmlFile,");
            strSql.Append("art_HrefUrl=@art_HrefUrl,");
            strSql.Append("art_Ato=@art_Ato,");
            strSql.Append("art_Uid=@art_Uid,");
            strSql.Append("CustomClassId=@CustomClassId,");
            strSql.Append("art_AudiTing=@art_AudiTing,");
            strSql.Append("art_Views=@art_Views,");
            strSql.Append("art_PageWay=@art_PageWay,");
            strSql.Append("art_IsAllowComment=@art_IsAllowComment,");
            strSql.Append("art_IsCreated=@art_IsCreated,");
            strSql.Append("art_Build=@art_Build,");
            strSql.Append("art_UpDateTime=@art_UpDateTime,");
            strSql.Append("art_AddTime=@art_AddTime");
            // Only the row whose art_ID equals model.art_ID is changed; an id with no row updates
            // nothing.
            strSql.Append(" where art_ID=@art_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@art_ID", SqlDbType.Int,4),
					new SqlParameter("@art_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@art_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@art_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@art_From", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@art_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Con", SqlDbType.Text,int.MaxValue),
					new SqlParameter("@art_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@art_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@art_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@art_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@art_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@art_Views", SqlDbType.Int,4),
					new SqlParameter("@art_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@art_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@art_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@art_Build", SqlDbType.Bit,1),
					new SqlParameter("@art_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@art_AddTime", SqlDbType.DateTime)};
            // In this array @art_ID sits at index 0, so every other parameter is one position
            // later than in Add, and @art_Views is at index 19.
            parameters[0].Value = model.art_ID;
            parameters[1].Value = model.art_Attribute;
            parameters[2].Value = model.art_Title;
            parameters[3].Value = model.art_AbTitle;
            parameters[4].Value = model.art_TitleColor;
            parameters[5].Value = model.art_Tags;
            parameters[6].Value = model.art_From;
            parameters[7].Value = model.art_Author;
            parameters[8].Value = model.art_Pic;
            parameters[9].Value = model.art_AbCon;
            parameters[10].Value = model.art_Con;
            parameters[11].Value = model.art_KeyWords;
            parameters[12].Value = model.art_Description;
            parameters[13].Value = model.art_HtmlFile;
            parameters[14].Value = model.art_HrefUrl;
            parameters[15].Value = model.art_Ato;
            parameters[16].Value = model.art_Uid;
            parameters[17].Value = model.CustomClassId;
            parameters[18].Value = model.art_AudiTing;
            parameters[19].Value = model.art_Views;
            parameters[20].Value = model.art_PageWay;
            parameters[21].Value = model.art_IsAllowComment;
            parameters[22].Value = model.art_IsCreated;
            parameters[23].Value = model.art_Build;
            parameters[24].Value = model.art_UpDateTime;
            parameters[25].Value = model.art_AddTime;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int art_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts DELETE without FROM, so this removes the single row with the given id.
            // An unknown id deletes zero rows.
            strSql.Append("delete dorbefen_Article ");
            strSql.Append(" where art_ID=@art_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@art_ID", SqlDbType.Int,4)			};
            parameters[0].Value = art_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Article GetModel(int art_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 caps the result at one row, so only Rows[0] is ever read below.
            strSql.Append("select  top 1 art_ID,art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_Views,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime from dorbefen_Article ");
            strSql.Append(" where art_ID=@art_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@art_ID", SqlDbType.Int,4)			};
            parameters[0].Value = art_ID;

            // The model is created before the query, but it is only returned when a row is found.
            MelnoLia.Model.dorbefen_Article model = new MelnoLia.Model.dorbefen_Article();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Tables[0] is read without checking the table count, so the helper must return a
            // DataSet containing at least one table.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column converts to "", so each numeric column is checked before
                // int.Parse. A NULL leaves the model property at its default instead of throwing.
                if (ds.Tables[0].Rows[0]["art_ID"].ToString() != "")
                {
                    model.art_ID = int.Parse(ds.Tables[0].Rows[0]["art_ID"].ToString());
                }
                // String columns take ToString directly, so NULL values arrive in the model as ""
                // and not as null.
                model.art_Attribute = ds.Tables[0].Rows[0]["art_Attribute"].ToString();
                model.art_Title = ds.Tables[0].Rows[0]["art_Title"].ToString();
                model.art_AbTitle = ds.Tables[0].Rows[0]["art_AbTitle"].ToString();
                model.art_TitleColor = ds.Tables[0].Rows[0]["art_TitleColor"].ToString();
                model.art_Tags = ds.Tables[0].Rows[0]["art_Tags"].ToString();
                model.art_From = ds.Tables[0].Rows[0]["art_From"].ToString();
                model.art_Author = ds.Tables[0].Rows[0]["art_Author"].ToString();
                model.art_Pic = ds.Tables[0].Rows[0]["art_Pic"].ToString();
                model.art_AbCon = ds.Tables[0].Rows[0]["art_AbCon"].ToString();
                model.art_Con = ds.Tables[0].Rows[0]["art_Con"].ToString();
                model.art_KeyWords = ds.Tables[0].Rows[0]["art_KeyWords"].ToString();
                model.art_Description = ds.Tables[0].Rows[0]["art_Description"].ToString();
                model.art_HtmlFile = ds.Tables[0].Rows[0]["art_HtmlFile"].ToString();
                model.art_HrefUrl = ds.Tables[0].Rows[0]["art_HrefUrl"].ToString();
                model.art_Ato = ds.Tables[0].Rows[0]["art_Ato"].ToString();
                if (ds.Tables[0].Rows[0]["art_Uid"].ToString() != "")
                {
                    model.art_Uid = int.Parse(ds.Tables[0].Rows[0]["art_Uid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CustomClassId"].ToString() != "")
                {
                    model.CustomClassId = int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
                }
                if (ds.Tables[0].Rows[0]["art_AudiTing"].ToString() != "")
                {
                    model.art_AudiTing = int.Parse(ds.Tables[0].Rows[0]["art_AudiTing"].ToString());
                }
                if (ds.Tables[0].Rows[0]["art_Views"].ToString() != "")
                {
                    model.art_Views = int.Parse(ds.Tables[0].Rows[0]["art_Views"].ToString());
                }
                if (ds.Tables[0].Rows[0]["art_PageWay"].ToString() != "")
                {
                    // A bit column is read as a bool whose text is "True" or "False"; lowercasing
                    // turns "True" into "true". The "1" test also accepts a value stored as text,
                    // and anything else sets false.
                    if ((ds.Tables[0].Rows[0]["art_PageWay"].ToString() == "1") || (ds.Tables[0].Rows[0]["art_PageWay"].ToString().ToLower() == "true"))
                    {
                        model.art_PageWay = true;
                    }
                    else
                    {
                        model.art_PageWay = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["art_IsAllowComment"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["art_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[0]["art_IsAllowComment"].ToString().ToLower() == "true"))
                    {
                        model.art_IsAllowComment = true;
                    }
                    else
                    {
                        model.art_IsAllowComment = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["art_IsCreated"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["art_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[0]["art_IsCreated"].ToString().ToLower() == "true"))
                    {
                        model.art_IsCreated = true;
                    }
                    else
                    {
                        model.art_IsCreated = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["art_Build"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["art_Build"].ToString() == "1") || (ds.Tables[0].Rows[0]["art_Build"].ToString().ToLower() == "true"))
                    {
                        model.art_Build = true;
                    }
                    else
                    {
                        model.art_Build = false;
                    }
                }
                // The DateTime is formatted to text and parsed back, both using the current
                // culture, so the value survives the round trip when culture settings are
                // unchanged.
                if (ds.Tables[0].Rows[0]["art_UpDateTime"].ToString() != "")
                {
                    model.art_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[0]["art_UpDateTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["art_AddTime"].ToString() != "")
                {
                    model.art_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["art_AddTime"].ToString());
                }
                // Returns the filled model when a row exists.
                return model;
            }
            else
            {
                // null means no article has this id, so callers must check for it before using the
                // result.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select art_ID,art_Attribute,art_Title,art_AbTitle,art_TitleColor,art_Tags,art_From,art_Author,art_Pic,art_AbCon,art_Con,art_KeyWords,art_Description,art_HtmlFile,art_HrefUrl,art_Ato,art_Uid,CustomClassId,art_AudiTing,art_Views,art_PageWay,art_IsAllowComment,art_IsCreated,art_Build,art_UpDateTime,art_AddTime ");
            strSql.Append(" FROM dorbefen_Article ");
            // strWhere is appended verbatim after " where ". An empty or whitespace-only string
            // returns the whole table, and a null strWhere throws on Trim. For example,
            // "CustomClassId=3" produces ... FROM dorbefen_Article  where CustomClassId=3.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The query carries no ORDER BY, so row order is whatever the database returns.
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Delegates to the base class overload, supplying the table name and a fixed
            // newest-id-first sort of "art_ID desc". Page size, page index, filter and the two ref
            // counters are passed through unchanged, so that overload sets the counters the caller
            // sees.
            return GetListPage("dorbefen_article", "art_ID desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
            
        }
        #endregion  BasicMethod
    }
}
