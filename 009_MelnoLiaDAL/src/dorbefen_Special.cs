/*
 * Gives data access to the dorbefen_Special table and, through a join, its dorbefen_CustomClass
 * row, and derives from BasicDAL for paged listing. Four small lookups (views, HTML file, class
 * id, template path) build SQL by appending the integer id directly and return a column of the
 * first row as a string, or the empty string when nothing matches. The record methods follow the
 * same pattern as the build-task accessor. Add and Update bind a model's columns as typed
 * parameters, and GetModel maps one row back into a model by parsing text into each type. GetList
 * and GetListPage return rows for a filter the caller supplies. The class has no fields.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.DAL.CMS;
using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
    /// <summary>
    /// 数据访问类:dorbefen_Special
    /// </summary>
    public class dorbefen_Special : BasicDAL
    {
        public dorbefen_Special()
        { }
        #region  BasicMethod

        /// <summary>
        /// 获取浏览量
        /// </summary>
        public string GetViews(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The id is an int, so concatenation puts only its decimal digits into the SQL, e.g.
            // id 42 gives ... where spe_ID=42.
            strSql.Append("select spe_Views from dorbefen_Special where spe_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string views = string.Empty;
            // Both the table count and the row count are checked, so a missing spe_ID returns the
            // empty string instead of throwing; a NULL spe_Views also comes back empty, so callers
            // cannot tell the two cases apart.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                views = ds.Tables[0].Rows[0][0].ToString();
            }
            return views;
        }

        /// <summary>
        /// 更新浏览量+1
        /// </summary>
        public void UpViews(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The increment is done inside one UPDATE statement, so the read and write of
            // spe_Views both happen in the database; in SQL a NULL spe_Views stays NULL after +1,
            // and an id with no row changes nothing.
            strSql.Append("Update dorbefen_Special Set spe_Views=spe_Views+1 Where spe_ID=" + id);
            DbHelperSQL.ExecuteSql(strSql.ToString());


        }

        /// <summary>
        /// 获取匹配的模板
        /// </summary>
        public string GetHtmlFileById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select spe_HtmlFile from dorbefen_Special where spe_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string view = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // spe_HtmlFile is returned as stored, or as the empty string when the row or the
                // value is missing.
                view = ds.Tables[0].Rows[0][0].ToString();
            }
            return view;
        }

        /// <summary>
        /// 获取专题分类
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CustomClassId from dorbefen_Special where spe_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string custcalss = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // CustomClassId comes back as text, e.g. "7" rather than 7, so callers must parse
                // it and treat the empty string as no row or NULL.
                custcalss = ds.Tables[0].Rows[0][0].ToString();
            }
            return custcalss;
        }

        /// <summary>
        /// 获取对应的模板
        /// </summary>
        public string GetTemPathById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The comma join on SPE.CustomClassId=CC.cc_ID yields no row when the special has no
            // matching class, and in that case the result is the empty string.
            strSql.Append("select CC.cc_Contemplate,CC.cc_Template from dorbefen_Special SPE,dorbefen_CustomClass CC where SPE.CustomClassId=CC.cc_ID and SPE.spe_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string view = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Column 0 is cc_Contemplate and column 1 is cc_Template, in select order; only
                // the first joined row is read.
                view = ds.Tables[0].Rows[0][0].ToString();
                if (view == null || view == "")
                {
                    // cc_Template is used only when cc_Contemplate comes back empty, which
                    // includes a DBNull turned into an empty string by ToString.
                    view = ds.Tables[0].Rows[0][1].ToString();
                }
            }
            return view;
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Delegates to DbHelperSQL.GetMaxID for spe_ID, with no logic of its own.
            return DbHelperSQL.GetMaxID("spe_ID", "dorbefen_Special");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int spe_ID)
        {
            // Same count-based existence check as the other accessors, with spe_ID sent as an Int
            // parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from dorbefen_Special");
            strSql.Append(" where spe_ID=@spe_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@spe_ID", SqlDbType.Int,4)			};
            parameters[0].Value = spe_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Special model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dorbefen_Special(");
            // The insert omits spe_ID, spe_UpDateTime and spe_AddTime, so whatever the table
            // provides for those columns is used; Update, by contrast, writes both date columns
            // from the model.
            strSql.Append("spe_Attribute,spe_Title,spe_Reading,spe_Tags,spe_IntroPic,spe_Author,spe_KeyWords,spe_Description,spe_HtmlFile,spe_HrefUrl,spe_Ato,spe_Uid,CustomClassId,spe_AudiTing,spe_Views,spe_IsAllowComment,spe_IsCreated,spe_Build)");
            strSql.Append(" values (");
            strSql.Append("@spe_Attribute,@spe_Title,@spe_Reading,@spe_Tags,@spe_IntroPic,@spe_Author,@spe_KeyWords,@spe_Description,@spe_HtmlFile,@spe_HrefUrl,@spe_Ato,@spe_Uid,@CustomClassId,@spe_AudiTing,@spe_Views,@spe_IsAllowComment,@spe_IsCreated,@spe_Build)");
            // @@IDENTITY in the same batch returns the new spe_ID as the scalar that GetSingle
            // reads.
            strSql.Append(";select @@IDENTITY");
            // Eighteen parameters here match the eighteen columns above, and indices 0 to 17 below
            // must follow this order.
            SqlParameter[] parameters = {
					new SqlParameter("@spe_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Reading", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_IntroPic", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@spe_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@spe_Views", SqlDbType.Int,4),
					new SqlParameter("@spe_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@spe_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@spe_Build", SqlDbType.Bit,1)};
            parameters[0].Value = model.spe_Attribute;
            parameters[1].Value = model.spe_Title;
            parameters[2].Value = model.spe_Reading;
            parameters[3].Value = model.spe_Tags;
            parameters[4].Value = model.spe_IntroPic;
            parameters[5].Value = model.spe_Author;
            parameters[6].Value = model.spe_KeyWords;
            parameters[7].Value = model.spe_Description;
            parameters[8].Value = model.spe_HtmlFile;
            parameters[9].Value = model.spe_HrefUrl;
            parameters[10].Value = model.spe_Ato;
            parameters[11].Value = model.spe_Uid;
            parameters[12].Value = model.CustomClassId;
            parameters[13].Value = model.spe_AudiTing;
            parameters[14].Value = model.spe_Views;
            parameters[15].Value = model.spe_IsAllowComment;
            parameters[16].Value = model.spe_IsCreated;
            parameters[17].Value = model.spe_Build;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // With no scalar the method returns 1, not a real id; otherwise the identity value is
            // converted to int.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Special model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update dorbefen_Special set ");
            strSql.Append("spe_Attribute=@spe_Attribute,");
            strSql.Append("spe_Title=@spe_Title,");
            strSql.Append("spe_Reading=@spe_Reading,");
            strSql.Append("spe_Tags=@spe_Tags,");
            strSql.Append("spe_IntroPic=@spe_IntroPic,");
            strSql.Append("spe_Author=@spe_Author,");
            strSql.Append("spe_KeyWords=@spe_KeyWords,");
            strSql.Append("spe_Description=@spe_Description,");
            strSql.Append("spe_HtmlFile=@spe_HtmlFile,");
            strSql.Append("spe_HrefUrl=@spe_HrefUrl,");
            strSql.Append("spe_Ato=@spe_Ato,");
            strSql.Append("spe_Uid=@spe_Uid,");
            strSql.Append("CustomClassId=@CustomClassId,");
            strSql.Append("spe_AudiTing=@spe_AudiTing,");
            strSql.Append("spe_Views=@spe_Views,");
            strSql.Append("spe_IsAllowComment=@spe_IsAllowComment,");
            strSql.Append("spe_IsCreated=@spe_IsCreated,");
            strSql.Append("spe_Build=@spe_Build,");
            strSql.Append("spe_UpDateTime=@spe_UpDateTime,");
            // spe_AddTime is also written from the model, so the model must carry the existing add
            // time (for instance from GetModel), or the stored value is replaced with whatever the
            // model holds.
            strSql.Append("spe_AddTime=@spe_AddTime");
            strSql.Append(" where spe_ID=@spe_ID ");
            // Twenty-one parameters with @spe_ID first; binding is by name, so only the index
            // assignments below must follow this array order.
            SqlParameter[] parameters = {
					new SqlParameter("@spe_ID", SqlDbType.Int,4),
					new SqlParameter("@spe_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Reading", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_IntroPic", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@spe_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@spe_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@spe_Views", SqlDbType.Int,4),
					new SqlParameter("@spe_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@spe_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@spe_Build", SqlDbType.Bit,1),
					new SqlParameter("@spe_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@spe_AddTime", SqlDbType.DateTime)};
            parameters[0].Value = model.spe_ID;
            parameters[1].Value = model.spe_Attribute;
            parameters[2].Value = model.spe_Title;
            parameters[3].Value = model.spe_Reading;
            parameters[4].Value = model.spe_Tags;
            parameters[5].Value = model.spe_IntroPic;
            parameters[6].Value = model.spe_Author;
            parameters[7].Value = model.spe_KeyWords;
            parameters[8].Value = model.spe_Description;
            parameters[9].Value = model.spe_HtmlFile;
            parameters[10].Value = model.spe_HrefUrl;
            parameters[11].Value = model.spe_Ato;
            parameters[12].Value = model.spe_Uid;
            parameters[13].Value = model.CustomClassId;
            parameters[14].Value = model.spe_AudiTing;
            parameters[15].Value = model.spe_Views;
            parameters[16].Value = model.spe_IsAllowComment;
            parameters[17].Value = model.spe_IsCreated;
            parameters[18].Value = model.spe_Build;
            parameters[19].Value = model.spe_UpDateTime;
            parameters[20].Value = model.spe_AddTime;

            // The affected-row count is not checked, so an unknown spe_ID updates nothing and
            // gives no signal.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int spe_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete dorbefen_Special ");
            strSql.Append(" where spe_ID=@spe_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@spe_ID", SqlDbType.Int,4)			};
            parameters[0].Value = spe_ID;

            // Deleting an id that has no row changes nothing and raises no error here.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Special GetModel(int spe_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 spe_ID,spe_Attribute,spe_Title,spe_Reading,spe_Tags,spe_IntroPic,spe_Author,spe_KeyWords,spe_Description,spe_HtmlFile,spe_HrefUrl,spe_Ato,spe_Uid,CustomClassId,spe_AudiTing,spe_Views,spe_IsAllowComment,spe_IsCreated,spe_Build,spe_UpDateTime,spe_AddTime from dorbefen_Special ");
            strSql.Append(" where spe_ID=@spe_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@spe_ID", SqlDbType.Int,4)			};
            parameters[0].Value = spe_ID;

            // When no row matches spe_ID the method returns null and this model is discarded, so
            // callers must check for null.
            MelnoLia.Model.dorbefen_Special model = new MelnoLia.Model.dorbefen_Special();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull turns into an empty string through ToString, so each numeric, flag or
                // date column is parsed only when non-empty and otherwise keeps the model's
                // initial value.
                if (ds.Tables[0].Rows[0]["spe_ID"].ToString() != "")
                {
                    model.spe_ID = int.Parse(ds.Tables[0].Rows[0]["spe_ID"].ToString());
                }
                // Text columns are copied as they are, with NULL becoming the empty string.
                model.spe_Attribute = ds.Tables[0].Rows[0]["spe_Attribute"].ToString();
                model.spe_Title = ds.Tables[0].Rows[0]["spe_Title"].ToString();
                model.spe_Reading = ds.Tables[0].Rows[0]["spe_Reading"].ToString();
                model.spe_Tags = ds.Tables[0].Rows[0]["spe_Tags"].ToString();
                model.spe_IntroPic = ds.Tables[0].Rows[0]["spe_IntroPic"].ToString();
                model.spe_Author = ds.Tables[0].Rows[0]["spe_Author"].ToString();
                model.spe_KeyWords = ds.Tables[0].Rows[0]["spe_KeyWords"].ToString();
                model.spe_Description = ds.Tables[0].Rows[0]["spe_Description"].ToString();
                model.spe_HtmlFile = ds.Tables[0].Rows[0]["spe_HtmlFile"].ToString();
                model.spe_HrefUrl = ds.Tables[0].Rows[0]["spe_HrefUrl"].ToString();
                model.spe_Ato = ds.Tables[0].Rows[0]["spe_Ato"].ToString();
                if (ds.Tables[0].Rows[0]["spe_Uid"].ToString() != "")
                {
                    model.spe_Uid = int.Parse(ds.Tables[0].Rows[0]["spe_Uid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CustomClassId"].ToString() != "")
                {
                    model.CustomClassId = int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
                }
                if (ds.Tables[0].Rows[0]["spe_AudiTing"].ToString() != "")
                {
                    model.spe_AudiTing = int.Parse(ds.Tables[0].Rows[0]["spe_AudiTing"].ToString());
                }
                if (ds.Tables[0].Rows[0]["spe_Views"].ToString() != "")
                {
                    model.spe_Views = int.Parse(ds.Tables[0].Rows[0]["spe_Views"].ToString());
                }
                if (ds.Tables[0].Rows[0]["spe_IsAllowComment"].ToString() != "")
                {
                    // A bit column reads back as "True" or "False", which the lower-case
                    // comparison accepts, and "1" covers a value held as a number; any other
                    // non-empty text sets the flag to false.
                    if ((ds.Tables[0].Rows[0]["spe_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[0]["spe_IsAllowComment"].ToString().ToLower() == "true"))
                    {
                        model.spe_IsAllowComment = true;
                    }
                    else
                    {
                        model.spe_IsAllowComment = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["spe_IsCreated"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["spe_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[0]["spe_IsCreated"].ToString().ToLower() == "true"))
                    {
                        model.spe_IsCreated = true;
                    }
                    else
                    {
                        model.spe_IsCreated = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["spe_Build"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["spe_Build"].ToString() == "1") || (ds.Tables[0].Rows[0]["spe_Build"].ToString().ToLower() == "true"))
                    {
                        model.spe_Build = true;
                    }
                    else
                    {
                        model.spe_Build = false;
                    }
                }
                // Dates are parsed from their string form, so parsing depends on the current
                // culture matching the one that produced the text.
                if (ds.Tables[0].Rows[0]["spe_UpDateTime"].ToString() != "")
                {
                    model.spe_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[0]["spe_UpDateTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["spe_AddTime"].ToString() != "")
                {
                    model.spe_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["spe_AddTime"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 批量获取数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select spe_ID,spe_Attribute,spe_Title,spe_Reading,spe_Tags,spe_IntroPic,spe_Author,spe_KeyWords,spe_Description,spe_HtmlFile,spe_HrefUrl,spe_Ato,spe_Uid,CustomClassId,spe_AudiTing,spe_Views,spe_IsAllowComment,spe_IsCreated,spe_Build,spe_UpDateTime,spe_AddTime ");
            strSql.Append(" FROM dorbefen_Special ");
            // strWhere is appended verbatim as SQL after where, so it must be a valid predicate
            // over these columns; an empty or whitespace filter returns all rows, and a null
            // filter throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        ///  获取分页数据列表
        /// </summary>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="_zs">返回总页数</param>
        /// <param name="_datacount">返回总记录数</param>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Forwards to the inherited GetListPage with this table name and a fixed order of
            // highest spe_ID first (spe_ID desc); the two ref counters are passed through for that
            // method to set.
            return this.GetListPage("dorbefen_Special", "spe_ID desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }



        #endregion  BasicMethod

    }
}
