/*
 * Reads and writes rows of the dorbefen_Soft table through the static DbHelperSQL helper, and maps
 * them to and from the MelnoLia.Model.dorbefen_Soft entity. Each method builds its SQL in a
 * StringBuilder, hands it to one helper call and converts the result. No state is kept between
 * calls, so the methods can be called in any order. Three lookups fetch a single value by s_ID,
 * and one of them joins dorbefen_CustomClass to pick a template path. The insert, update, load and
 * list methods share one fixed column order across the SQL text, the parameter arrays and the
 * model assignments, and paging is passed to the seven-argument GetListPage overload with this
 * table's name and sort order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using MelnoLia.Utility;
using MelnoLia.Model;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Soft
	/// </summary>
	public class dorbefen_Soft:MelnoLia.DAL.CMS.BasicDAL
	{		
		/// <summary>
		/// The constructor does nothing beyond running the BasicDAL base constructor.
		/// </summary>
		public dorbefen_Soft()
		{}

        /// <summary>
        /// 根据编号得到html文件
        /// </summary>
        public string GetHtmlFileById(int id)
        {
            // Returns the first column of the first row, or an empty string when the query yields
            // no table or no row. Because id is an int, the concatenation can only produce a
            // numeric literal such as "s_ID=42".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select s_HtmlFile from dorbefen_Soft where s_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string s_HtmlFile = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // A NULL s_HtmlFile also comes back as an empty string, since DBNull.ToString()
                // returns "", so callers cannot tell a missing row from an empty column.
                s_HtmlFile = ds.Tables[0].Rows[0][0].ToString();
            }
            return s_HtmlFile;
        }

        /// <summary>
        /// 根据编号得到列表属性编号
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            // Follows the same single-value pattern as GetHtmlFileById but reads CustomClassId and
            // returns the number as text. For example, a stored 7 comes back as "7", and the
            // result is an empty string when no row matches or the column is NULL, so callers
            // needing an int must parse it and handle the empty case.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CustomClassId from dorbefen_Soft where s_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string s_HtmlFile = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                s_HtmlFile = ds.Tables[0].Rows[0][0].ToString();
            }
            return s_HtmlFile;
        }

        /// <summary>
        /// 根据编号得到模板存放路径或者模板路径
        /// </summary>
        public string GetTemPathById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join on CustomClassId means a soft row whose CustomClassId matches no
            // dorbefen_CustomClass row yields no result, and the method then returns an empty
            // string.
            strSql.Append("select CC.cc_Contemplate,CC.cc_Template from dorbefen_Soft S,dorbefen_CustomClass CC where S.CustomClassId=CC.cc_ID and S.s_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string Path = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // cc_Contemplate is preferred, and cc_Template is read only when the first column
                // comes back empty. A NULL converts to "" through ToString and so also falls
                // through. Example: cc_Contemplate NULL and cc_Template "a" returns "a", while
                // cc_Contemplate "b" returns "b" whatever cc_Template holds.
                Path = ds.Tables[0].Rows[0][0].ToString();
                if (Path == null || Path == "")
                {
                    Path = ds.Tables[0].Rows[0][1].ToString();
                }
            }
            return Path;
        }

        #region BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Builds no query of its own; it passes the key column name and table name to
            // DbHelperSQL.GetMaxID and returns that helper's result as is.
            return DbHelperSQL.GetMaxID("s_ID", "dorbefen_Soft");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int s_ID)
        {
            // Counts rows with the given key through a typed @s_ID parameter and lets
            // DbHelperSQL.Exists turn the query result into a bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from dorbefen_Soft");
            strSql.Append(" where s_ID=@s_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@s_ID", SqlDbType.Int,4)			};
            // The key goes in as an Int parameter value rather than being joined into the SQL
            // text, unlike the three lookups above.
            parameters[0].Value = s_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Soft model)
        {
            // Builds one INSERT in which the column list, the VALUES placeholders and the
            // parameters array below all follow the same 35-entry order. Adding or removing a
            // column means changing all three plus the value assignments at the matching indexes.
            // s_ID is not inserted; its value is read back afterwards.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dorbefen_Soft(");
            strSql.Append("s_Attribute,s_Title,s_AbTitle,s_TitleColor,s_Tags,s_From,s_Author,s_Pic,s_AbCon,s_Con,s_Demo_Url,s_Size,s_DowndEgree,s_Lanage,s_Type,s_Linkman,s_Developer,s_ViewDemoPic,s_Os,s_KeyWords,s_Description,s_HtmlFile,s_HrefUrl,s_Down_Url,s_Ato,s_Uid,CustomClassId,s_AudiTing,s_Views,s_PageWay,s_IsAllowComment,s_IsCreated,s_Build,s_UpDateTime,s_AddTime)");
            strSql.Append(" values (");
            strSql.Append("@s_Attribute,@s_Title,@s_AbTitle,@s_TitleColor,@s_Tags,@s_From,@s_Author,@s_Pic,@s_AbCon,@s_Con,@s_Demo_Url,@s_Size,@s_DowndEgree,@s_Lanage,@s_Type,@s_Linkman,@s_Developer,@s_ViewDemoPic,@s_Os,@s_KeyWords,@s_Description,@s_HtmlFile,@s_HrefUrl,@s_Down_Url,@s_Ato,@s_Uid,@CustomClassId,@s_AudiTing,@s_Views,@s_PageWay,@s_IsAllowComment,@s_IsCreated,@s_Build,@s_UpDateTime,@s_AddTime)");
            // In SQL Server, @@IDENTITY is the last identity value generated in the current
            // session, including any generated by triggers. Running it in the same batch lets
            // GetSingle return it as the new key.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@s_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@s_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@s_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@s_From", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@s_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Demo_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Size", SqlDbType.VarChar,4000),
					new SqlParameter("@s_DowndEgree", SqlDbType.Int,4),
					new SqlParameter("@s_Lanage", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Type", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Linkman", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Developer", SqlDbType.VarChar,4000),
					new SqlParameter("@s_ViewDemoPic", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Os", SqlDbType.VarChar,4000),
					new SqlParameter("@s_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@s_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@s_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Down_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@s_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@s_Views", SqlDbType.Int,4),
					new SqlParameter("@s_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@s_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@s_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@s_Build", SqlDbType.Bit,1),
					new SqlParameter("@s_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@s_AddTime", SqlDbType.DateTime)};
            // Values are assigned by array position, not by name, so index n here must be the
            // parameter declared nth above. For example, index 12 is @s_DowndEgree, the first Int
            // among the leading VarChar entries, and index 34 is @s_AddTime.
            parameters[0].Value = model.s_Attribute;
            parameters[1].Value = model.s_Title;
            parameters[2].Value = model.s_AbTitle;
            parameters[3].Value = model.s_TitleColor;
            parameters[4].Value = model.s_Tags;
            parameters[5].Value = model.s_From;
            parameters[6].Value = model.s_Author;
            parameters[7].Value = model.s_Pic;
            parameters[8].Value = model.s_AbCon;
            parameters[9].Value = model.s_Con;
            parameters[10].Value = model.s_Demo_Url;
            parameters[11].Value = model.s_Size;
            parameters[12].Value = model.s_DowndEgree;
            parameters[13].Value = model.s_Lanage;
            parameters[14].Value = model.s_Type;
            parameters[15].Value = model.s_Linkman;
            parameters[16].Value = model.s_Developer;
            parameters[17].Value = model.s_ViewDemoPic;
            parameters[18].Value = model.s_Os;
            parameters[19].Value = model.s_KeyWords;
            parameters[20].Value = model.s_Description;
            parameters[21].Value = model.s_HtmlFile;
            parameters[22].Value = model.s_HrefUrl;
            parameters[23].Value = model.s_Down_Url;
            parameters[24].Value = model.s_Ato;
            parameters[25].Value = model.s_Uid;
            parameters[26].Value = model.CustomClassId;
            parameters[27].Value = model.s_AudiTing;
            parameters[28].Value = model.s_Views;
            parameters[29].Value = model.s_PageWay;
            parameters[30].Value = model.s_IsAllowComment;
            parameters[31].Value = model.s_IsCreated;
            parameters[32].Value = model.s_Build;
            parameters[33].Value = model.s_UpDateTime;
            parameters[34].Value = model.s_AddTime;

            // GetSingle returns the scalar produced by the batch. When it hands back null, Add
            // returns 1; otherwise the value goes through Convert.ToInt32. @@IDENTITY is numeric
            // in SQL Server and arrives as a decimal, so a value of 15 becomes the int 15.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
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
        public void Update(MelnoLia.Model.dorbefen_Soft model)
        {
            // Rewrites every column of the row matching model.s_ID, including s_AddTime, so the
            // caller must pass a fully populated model, typically one loaded by GetModel and then
            // edited. Any property left at its default overwrites the stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update dorbefen_Soft set ");
            strSql.Append("s_Attribute=@s_Attribute,");
            strSql.Append("s_Title=@s_Title,");
            strSql.Append("s_AbTitle=@s_AbTitle,");
            strSql.Append("s_TitleColor=@s_TitleColor,");
            strSql.Append("s_Tags=@s_Tags,");
            strSql.Append("s_From=@s_From,");
            strSql.Append("s_Author=@s_Author,");
            strSql.Append("s_Pic=@s_Pic,");
            strSql.Append("s_AbCon=@s_AbCon,");
            strSql.Append("s_Con=@s_Con,");
            strSql.Append("s_Demo_Url=@s_Demo_Url,");
            strSql.Append("s_Size=@s_Size,");
            strSql.Append("s_DowndEgree=@s_DowndEgree,");
            strSql.Append("s_Lanage=@s_Lanage,");
            strSql.Append("s_Type=@s_Type,");
            strSql.Append("s_Linkman=@s_Linkman,");
            strSql.Append("s_Developer=@s_Developer,");
            strSql.Append("s_ViewDemoPic=@s_ViewDemoPic,");
            strSql.Append("s_Os=@s_Os,");
            strSql.Append("s_KeyWords=@s_KeyWords,");
            strSql.Append("s_Description=@s_Description,");
            strSql.Append("s_HtmlFile=@s_HtmlFile,");
            strSql.Append("s_HrefUrl=@s_HrefUrl,");
            strSql.Append("s_Down_Url=@s_Down_Url,");
            strSql.Append("s_Ato=@s_Ato,");
            strSql.Append("s_Uid=@s_Uid,");
            strSql.Append("CustomClassId=@CustomClassId,");
            strSql.Append("s_AudiTing=@s_AudiTing,");
            strSql.Append("s_Views=@s_Views,");
            strSql.Append("s_PageWay=@s_PageWay,");
            strSql.Append("s_IsAllowComment=@s_IsAllowComment,");
            strSql.Append("s_IsCreated=@s_IsCreated,");
            strSql.Append("s_Build=@s_Build,");
            strSql.Append("s_UpDateTime=@s_UpDateTime,");
            strSql.Append("s_AddTime=@s_AddTime");
            strSql.Append(" where s_ID=@s_ID ");
            // This array starts with @s_ID, so every other parameter sits one index later than in
            // Add. For example, @s_Attribute is index 1 here but index 0 there, and @s_AddTime is
            // 35 here but 34 there.
            SqlParameter[] parameters = {
					new SqlParameter("@s_ID", SqlDbType.Int,4),
					new SqlParameter("@s_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@s_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@s_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@s_From", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@s_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Demo_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Size", SqlDbType.VarChar,4000),
					new SqlParameter("@s_DowndEgree", SqlDbType.Int,4),
					new SqlParameter("@s_Lanage", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Type", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Linkman", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Developer", SqlDbType.VarChar,4000),
					new SqlParameter("@s_ViewDemoPic", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Os", SqlDbType.VarChar,4000),
					new SqlParameter("@s_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@s_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@s_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Down_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@s_Uid", SqlDbType.Int,4),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@s_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@s_Views", SqlDbType.Int,4),
					new SqlParameter("@s_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@s_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@s_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@s_Build", SqlDbType.Bit,1),
					new SqlParameter("@s_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@s_AddTime", SqlDbType.DateTime)};
            // Index 0 must carry the key because the WHERE clause matches on it, and the remaining
            // assignments follow the shifted order of the array above.
            parameters[0].Value = model.s_ID;
            parameters[1].Value = model.s_Attribute;
            parameters[2].Value = model.s_Title;
            parameters[3].Value = model.s_AbTitle;
            parameters[4].Value = model.s_TitleColor;
            parameters[5].Value = model.s_Tags;
            parameters[6].Value = model.s_From;
            parameters[7].Value = model.s_Author;
            parameters[8].Value = model.s_Pic;
            parameters[9].Value = model.s_AbCon;
            parameters[10].Value = model.s_Con;
            parameters[11].Value = model.s_Demo_Url;
            parameters[12].Value = model.s_Size;
            parameters[13].Value = model.s_DowndEgree;
            parameters[14].Value = model.s_Lanage;
            parameters[15].Value = model.s_Type;
            parameters[16].Value = model.s_Linkman;
            parameters[17].Value = model.s_Developer;
            parameters[18].Value = model.s_ViewDemoPic;
            parameters[19].Value = model.s_Os;
            parameters[20].Value = model.s_KeyWords;
            parameters[21].Value = model.s_Description;
            parameters[22].Value = model.s_HtmlFile;
            parameters[23].Value = model.s_HrefUrl;
            parameters[24].Value = model.s_Down_Url;
            parameters[25].Value = model.s_Ato;
            parameters[26].Value = model.s_Uid;
            parameters[27].Value = model.CustomClassId;
            parameters[28].Value = model.s_AudiTing;
            parameters[29].Value = model.s_Views;
            parameters[30].Value = model.s_PageWay;
            parameters[31].Value = model.s_IsAllowComment;
            parameters[32].Value = model.s_IsCreated;
            parameters[33].Value = model.s_Build;
            parameters[34].Value = model.s_UpDateTime;
            parameters[35].Value = model.s_AddTime;

            // Whatever ExecuteSql returns is discarded, so callers get no signal of how many rows,
            // if any, the update matched.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int s_ID)
        {

            // Deletes by key through a typed parameter. A key with no row deletes nothing, and the
            // helper's result is not passed back to the caller.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete dorbefen_Soft ");
            strSql.Append(" where s_ID=@s_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@s_ID", SqlDbType.Int,4)			};
            parameters[0].Value = s_ID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Soft GetModel(int s_ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The key filter together with top 1 loads at most one row. The column list is the
            // full set in the order used by Add and Update, with s_ID added first.
            strSql.Append("select  top 1 s_ID,s_Attribute,s_Title,s_AbTitle,s_TitleColor,s_Tags,s_From,s_Author,s_Pic,s_AbCon,s_Con,s_Demo_Url,s_Size,s_DowndEgree,s_Lanage,s_Type,s_Linkman,s_Developer,s_ViewDemoPic,s_Os,s_KeyWords,s_Description,s_HtmlFile,s_HrefUrl,s_Down_Url,s_Ato,s_Uid,CustomClassId,s_AudiTing,s_Views,s_PageWay,s_IsAllowComment,s_IsCreated,s_Build,s_UpDateTime,s_AddTime from dorbefen_Soft ");
            strSql.Append(" where s_ID=@s_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@s_ID", SqlDbType.Int,4)			};
            parameters[0].Value = s_ID;

            // The model is created before the query but returned only when a row exists; otherwise
            // the method returns null, so callers must check for null before use.
            MelnoLia.Model.dorbefen_Soft model = new MelnoLia.Model.dorbefen_Soft();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Reads Tables[0] without checking Tables.Count the way the lookup methods do, so it
            // relies on Query returning at least one table.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each numeric column is parsed only when its text is non-empty. A NULL becomes ""
                // through DBNull.ToString(), so the property keeps whatever value the freshly
                // created model already had.
                if (ds.Tables[0].Rows[0]["s_ID"].ToString() != "")
                {
                    model.s_ID = int.Parse(ds.Tables[0].Rows[0]["s_ID"].ToString());
                }
                // String columns are copied as text with no empty check, so NULL in the database
                // turns into an empty string on the model rather than null. Writing that model
                // back through Update then stores "" instead of NULL.
                model.s_Attribute = ds.Tables[0].Rows[0]["s_Attribute"].ToString();
                model.s_Title = ds.Tables[0].Rows[0]["s_Title"].ToString();
                model.s_AbTitle = ds.Tables[0].Rows[0]["s_AbTitle"].ToString();
                model.s_TitleColor = ds.Tables[0].Rows[0]["s_TitleColor"].ToString();
                model.s_Tags = ds.Tables[0].Rows[0]["s_Tags"].ToString();
                model.s_From = ds.Tables[0].Rows[0]["s_From"].ToString();
                model.s_Author = ds.Tables[0].Rows[0]["s_Author"].ToString();
                model.s_Pic = ds.Tables[0].Rows[0]["s_Pic"].ToString();
                model.s_AbCon = ds.Tables[0].Rows[0]["s_AbCon"].ToString();
                model.s_Con = ds.Tables[0].Rows[0]["s_Con"].ToString();
                model.s_Demo_Url = ds.Tables[0].Rows[0]["s_Demo_Url"].ToString();
                model.s_Size = ds.Tables[0].Rows[0]["s_Size"].ToString();
                if (ds.Tables[0].Rows[0]["s_DowndEgree"].ToString() != "")
                {
                    model.s_DowndEgree = int.Parse(ds.Tables[0].Rows[0]["s_DowndEgree"].ToString());
                }
                model.s_Lanage = ds.Tables[0].Rows[0]["s_Lanage"].ToString();
                model.s_Type = ds.Tables[0].Rows[0]["s_Type"].ToString();
                model.s_Linkman = ds.Tables[0].Rows[0]["s_Linkman"].ToString();
                model.s_Developer = ds.Tables[0].Rows[0]["s_Developer"].ToString();
                model.s_ViewDemoPic = ds.Tables[0].Rows[0]["s_ViewDemoPic"].ToString();
                model.s_Os = ds.Tables[0].Rows[0]["s_Os"].ToString();
                model.s_KeyWords = ds.Tables[0].Rows[0]["s_KeyWords"].ToString();
                model.s_Description = ds.Tables[0].Rows[0]["s_Description"].ToString();
                model.s_HtmlFile = ds.Tables[0].Rows[0]["s_HtmlFile"].ToString();
                model.s_HrefUrl = ds.Tables[0].Rows[0]["s_HrefUrl"].ToString();
                model.s_Down_Url = ds.Tables[0].Rows[0]["s_Down_Url"].ToString();
                model.s_Ato = ds.Tables[0].Rows[0]["s_Ato"].ToString();
                if (ds.Tables[0].Rows[0]["s_Uid"].ToString() != "")
                {
                    model.s_Uid = int.Parse(ds.Tables[0].Rows[0]["s_Uid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CustomClassId"].ToString() != "")
                {
                    model.CustomClassId = int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
                }
                if (ds.Tables[0].Rows[0]["s_AudiTing"].ToString() != "")
                {
                    model.s_AudiTing = int.Parse(ds.Tables[0].Rows[0]["s_AudiTing"].ToString());
                }
                if (ds.Tables[0].Rows[0]["s_Views"].ToString() != "")
                {
                    model.s_Views = int.Parse(ds.Tables[0].Rows[0]["s_Views"].ToString());
                }
                if (ds.Tables[0].Rows[0]["s_PageWay"].ToString() != "")
                {
                    // A bit column read through SqlClient becomes a bool whose ToString() is
                    // "True" or "False", so the lowercase "true" comparison is what normally
                    // matches, and "1" is also accepted. Any other text, such as "False" or "0",
                    // sets false, while NULL leaves the property untouched.
                    if ((ds.Tables[0].Rows[0]["s_PageWay"].ToString() == "1") || (ds.Tables[0].Rows[0]["s_PageWay"].ToString().ToLower() == "true"))
                    {
                        model.s_PageWay = true;
                    }
                    else
                    {
                        model.s_PageWay = false;
                    }
                }
                // Uses the same bit conversion as s_PageWay; s_IsCreated and s_Build below repeat
                // it.
                if (ds.Tables[0].Rows[0]["s_IsAllowComment"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["s_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[0]["s_IsAllowComment"].ToString().ToLower() == "true"))
                    {
                        model.s_IsAllowComment = true;
                    }
                    else
                    {
                        model.s_IsAllowComment = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["s_IsCreated"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["s_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[0]["s_IsCreated"].ToString().ToLower() == "true"))
                    {
                        model.s_IsCreated = true;
                    }
                    else
                    {
                        model.s_IsCreated = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["s_Build"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["s_Build"].ToString() == "1") || (ds.Tables[0].Rows[0]["s_Build"].ToString().ToLower() == "true"))
                    {
                        model.s_Build = true;
                    }
                    else
                    {
                        model.s_Build = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["s_UpDateTime"].ToString() != "")
                {
                    // The date is turned into text and parsed back using the current culture on
                    // both sides, so the round trip depends on ToString and DateTime.Parse running
                    // under the same culture.
                    model.s_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[0]["s_UpDateTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["s_AddTime"].ToString() != "")
                {
                    model.s_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["s_AddTime"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column of every matching row as an untyped DataSet, unlike GetModel,
            // which maps a single row into the entity.
            strSql.Append("select s_ID,s_Attribute,s_Title,s_AbTitle,s_TitleColor,s_Tags,s_From,s_Author,s_Pic,s_AbCon,s_Con,s_Demo_Url,s_Size,s_DowndEgree,s_Lanage,s_Type,s_Linkman,s_Developer,s_ViewDemoPic,s_Os,s_KeyWords,s_Description,s_HtmlFile,s_HrefUrl,s_Down_Url,s_Ato,s_Uid,CustomClassId,s_AudiTing,s_Views,s_PageWay,s_IsAllowComment,s_IsCreated,s_Build,s_UpDateTime,s_AddTime ");
            strSql.Append(" FROM dorbefen_Soft ");
            // strWhere is inserted verbatim after " where ", so it must be a complete SQL
            // condition such as "CustomClassId=3". An empty or whitespace-only string returns the
            // whole table, and a null string throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere,ref int _zs,ref int _datacount)
        {
            // Supplies the table name "dorbefen_soft" and the ordering "s_id desc", highest keys
            // first, to the seven-argument overload. The two ref arguments are passed through by
            // reference, so whatever that overload stores in them reaches the caller.
            return GetListPage("dorbefen_soft", "s_id desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }


        #endregion  BasicMethod
    }
}
