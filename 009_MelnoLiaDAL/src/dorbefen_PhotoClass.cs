/*
 * Reads and writes rows of the dorbefen_PhotoClass table through the static DbHelperSQL helpers,
 * mapping columns to and from the MelnoLia.Model.dorbefen_PhotoClass entity. Each method builds
 * its own SQL text in a fresh StringBuilder, runs it once, and keeps no state between calls, so
 * they can be called in any order. The single-value lookups and the view counter put the integer
 * id straight into the SQL text, while Exists, Add, Update, Delete and GetModel bind it as a typed
 * parameter. GetTemPathById joins to dorbefen_CustomClass to pick a template path, and paging is
 * handed to the GetListPage overload inherited from BasicDAL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;  
using MelnoLia.Model;
using MelnoLia.DAL.CMS;

namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_PhotoClass
	/// </summary>
	public class dorbefen_PhotoClass:BasicDAL
	{
		public dorbefen_PhotoClass()
		{}
		#region  ExtensionMethod
		/// <summary>
		/// 得到点击次数
		/// </summary>
		public string GetViews(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// Because id is an int, the concatenation always yields a plain numeric literal; for
			// id 5 the text ends in "where pc_ID=5".
			strSql.Append("select pc_Views from dorbefen_PhotoClass where pc_ID="+id);
			DataSet ds= DbHelperSQL.Query(strSql.ToString());
			string strp="";
			// If no row matches, the method returns an empty string; a NULL pc_Views also comes
			// back as "", since DBNull.ToString() is empty. Callers cannot tell the two cases
			// apart.
			if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count > 0)
			{
				strp=ds.Tables[0].Rows[0][0].ToString();
			}
			return strp;

		}
		/// <summary>
		/// 更新点击次数
		/// </summary>
		public void UpViews(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// In SQL, NULL + 1 is NULL, so ISNULL turns a never-counted row into 1 while a stored
			// 7 becomes 8. An id with no row simply updates nothing.
			strSql.Append("Update dorbefen_PhotoClass Set pc_Views=ISNULL(pc_Views+1,1) Where pc_ID="+ id);
			DbHelperSQL.ExecuteSql(strSql.ToString());

		}

        /// <summary>
        /// 图片类分类的HTML文件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetHtmlFileById(int id)
        {

            StringBuilder strSql=new StringBuilder();
            // Same pattern as GetViews: the first column of the first row is returned as text, or
            // "" when the row is missing or the value is NULL.
            strSql.Append("select pc_HtmlFile from dorbefen_PhotoClass where pc_ID="+id);
            DataSet ds= DbHelperSQL.Query(strSql.ToString());
            string strp="";
            if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count > 0)
            {
                strp=ds.Tables[0].Rows[0][0].ToString();
            }
            return strp;
        }

        public string GetCustomClassIdById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // CustomClassId comes back as a string, not an int, so a caller must parse it and
            // handle "" for a missing row or NULL link.
            strSql.Append("select CustomClassId from dorbefen_PhotoClass where pc_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string strp = "";
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                strp = ds.Tables[0].Rows[0][0].ToString();
            }
            return strp;
        }


        /// <summary>
        /// 获取模板信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetTemPathById(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The comma join behaves as an inner join, so a photo class whose CustomClassId has no
            // matching cc_ID row returns no row and the method yields "". Column 0 is
            // cc_Contemplate and column 1 is cc_Template.
            strSql.Append("select CC.cc_Contemplate,CC.cc_Template from dorbefen_PhotoClass PC,dorbefen_CustomClass CC where PC.CustomClassId=CC.cc_ID and PC.pc_ID=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            string strp = "";
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                strp = ds.Tables[0].Rows[0][0].ToString();
                // ToString() on a DataRow value never returns null here, so in practice this
                // branch fires when cc_Contemplate is NULL or empty. For example, ("",
                // "list.html") returns "list.html", while ("a.html", "list.html") returns
                // "a.html".
                if (strp == null || strp == "")
                {
                    strp = ds.Tables[0].Rows[0][1].ToString();
                }
            }
            return strp;
        }
	#endregion  ExtensionMethod

	#region  BasicMethod

	/// <summary>
	/// 是否存在该记录
	/// </summary>
	public bool Exists(int pc_ID)
	{
		StringBuilder strSql=new StringBuilder();
		// count(1) gives the number of rows with this id. How DbHelperSQL.Exists turns that count
		// into a bool is up to the helper.
		strSql.Append("select count(1) from dorbefen_PhotoClass");
		strSql.Append(" where pc_ID=@pc_ID ");
		SqlParameter[] parameters = {
					new SqlParameter("@pc_ID", SqlDbType.Int,4)};
		parameters[0].Value = pc_ID;

		return DbHelperSQL.Exists(strSql.ToString(),parameters);
	}


	/// <summary>
	/// 增加一条数据
	/// </summary>
	public int  Add(MelnoLia.Model.dorbefen_PhotoClass model)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("insert into dorbefen_PhotoClass(");
		strSql.Append("pc_Attribute,pc_Title,pc_AbTitle,pc_TitleColor,pc_From,pc_Author,pc_AbCon,pc_Con,pc_Pic,pc_Pas_TiWen,pc_Pas_HuiDa,pc_Uid,pc_Ato,pc_Tags,CustomClassId,pc_HtmlFile,pc_HrefUrl,pc_KeyWords,pc_Description,pc_AudiTing,pc_Views,pc_PageWay,pc_IsAllowComment,pc_IsCreated,pc_Build,pc_UpDateTime,pc_AddTime)");
		strSql.Append(" values (");
		strSql.Append("@pc_Attribute,@pc_Title,@pc_AbTitle,@pc_TitleColor,@pc_From,@pc_Author,@pc_AbCon,@pc_Con,@pc_Pic,@pc_Pas_TiWen,@pc_Pas_HuiDa,@pc_Uid,@pc_Ato,@pc_Tags,@CustomClassId,@pc_HtmlFile,@pc_HrefUrl,@pc_KeyWords,@pc_Description,@pc_AudiTing,@pc_Views,@pc_PageWay,@pc_IsAllowComment,@pc_IsCreated,@pc_Build,@pc_UpDateTime,@pc_AddTime)");
        // Running both statements as one batch lets GetSingle read the new row's identity value
        // from the same command. This is why the method returns an int key instead of void.
        strSql.Append(";select @@IDENTITY");
		// The array positions must match the assignments below, indexes 0 to 26. There is no pc_ID
		// here, because the key is generated by the database.
		SqlParameter[] parameters = {
					new SqlParameter("@pc_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_From", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Pas_TiWen", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Pas_HuiDa", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Uid", SqlDbType.Int,4),
					new SqlParameter("@pc_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@pc_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@pc_Views", SqlDbType.Int,4),
					new SqlParameter("@pc_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@pc_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@pc_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@pc_Build", SqlDbType.Bit,1),
					new SqlParameter("@pc_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@pc_AddTime", SqlDbType.DateTime)};
		parameters[0].Value = model.pc_Attribute;
		parameters[1].Value = model.pc_Title;
		parameters[2].Value = model.pc_AbTitle;
		parameters[3].Value = model.pc_TitleColor;
		parameters[4].Value = model.pc_From;
		parameters[5].Value = model.pc_Author;
		parameters[6].Value = model.pc_AbCon;
		parameters[7].Value = model.pc_Con;
		parameters[8].Value = model.pc_Pic;
		parameters[9].Value = model.pc_Pas_TiWen;
		parameters[10].Value = model.pc_Pas_HuiDa;
		parameters[11].Value = model.pc_Uid;
		parameters[12].Value = model.pc_Ato;
		parameters[13].Value = model.pc_Tags;
		parameters[14].Value = model.CustomClassId;
		parameters[15].Value = model.pc_HtmlFile;
		parameters[16].Value = model.pc_HrefUrl;
		parameters[17].Value = model.pc_KeyWords;
		parameters[18].Value = model.pc_Description;
		parameters[19].Value = model.pc_AudiTing;
		parameters[20].Value = model.pc_Views;
		parameters[21].Value = model.pc_PageWay;
		parameters[22].Value = model.pc_IsAllowComment;
		parameters[23].Value = model.pc_IsCreated;
		parameters[24].Value = model.pc_Build;
		parameters[25].Value = model.pc_UpDateTime;
		parameters[26].Value = model.pc_AddTime;

		// Model properties are assigned as-is, so a null string property becomes a parameter with
		// a null Value. What the provider sends for that is not controlled here.
		object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
        if (obj == null)
        {
            return 1;
        }
        else
        {
            // @@IDENTITY is a numeric SQL value, which arrives as a decimal. Convert.ToInt32
            // accepts that, whereas a direct (int) cast of the boxed object would not.
            return Convert.ToInt32(obj);
        }
	}
	/// <summary>
	/// 更新一条数据
	/// </summary>
	public void Update(MelnoLia.Model.dorbefen_PhotoClass model)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("update dorbefen_PhotoClass set ");
		strSql.Append("pc_Attribute=@pc_Attribute,");
		strSql.Append("pc_Title=@pc_Title,");
		strSql.Append("pc_AbTitle=@pc_AbTitle,");
		strSql.Append("pc_TitleColor=@pc_TitleColor,");
		strSql.Append("pc_From=@pc_From,");
		strSql.Append("pc_Author=@pc_Author,");
		strSql.Append("pc_AbCon=@pc_AbCon,");
		strSql.Append("pc_Con=@pc_Con,");
		strSql.Append("pc_Pic=@pc_Pic,");
		strSql.Append("pc_Pas_TiWen=@pc_Pas_TiWen,");
		strSql.Append("pc_Pas_HuiDa=@pc_Pas_HuiDa,");
		strSql.Append("pc_Uid=@pc_Uid,");
		strSql.Append("pc_Ato=@pc_Ato,");
		strSql.Append("pc_Tags=@pc_Tags,");
		strSql.Append("CustomClassId=@CustomClassId,");
		strSql.Append("pc_HtmlFile=@pc_HtmlFile,");
		strSql.Append("pc_HrefUrl=@pc_HrefUrl,");
		strSql.Append("pc_KeyWords=@pc_KeyWords,");
		strSql.Append("pc_Description=@pc_Description,");
		strSql.Append("pc_AudiTing=@pc_AudiTing,");
		strSql.Append("pc_Views=@pc_Views,");
		strSql.Append("pc_PageWay=@pc_PageWay,");
		strSql.Append("pc_IsAllowComment=@pc_IsAllowComment,");
		strSql.Append("pc_IsCreated=@pc_IsCreated,");
		strSql.Append("pc_Build=@pc_Build,");
		strSql.Append("pc_UpDateTime=@pc_UpDateTime,");
		strSql.Append("pc_AddTime=@pc_AddTime");
		strSql.Append(" where pc_ID=@pc_ID ");
		// @pc_ID sits at index 0 here, so every other index is one higher than in Add; for
		// example, pc_Attribute is parameters[1] in this method but parameters[0] in Add. Keep the
		// two lists in step when a column is added.
		SqlParameter[] parameters = {
					new SqlParameter("@pc_ID", SqlDbType.Int,4),
					new SqlParameter("@pc_Attribute", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_AbTitle", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_TitleColor", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_From", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_AbCon", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Pic", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Pas_TiWen", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Pas_HuiDa", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Uid", SqlDbType.Int,4),
					new SqlParameter("@pc_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@pc_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_HrefUrl", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@pc_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@pc_Views", SqlDbType.Int,4),
					new SqlParameter("@pc_PageWay", SqlDbType.Bit,1),
					new SqlParameter("@pc_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@pc_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@pc_Build", SqlDbType.Bit,1),
					new SqlParameter("@pc_UpDateTime", SqlDbType.DateTime),
					new SqlParameter("@pc_AddTime", SqlDbType.DateTime)};
		// Every column, including pc_Views and pc_AddTime, is overwritten from the model. The
		// caller should load the row with GetModel first and change only what it means to change,
		// or counters and timestamps are replaced with the model's values.
		parameters[0].Value = model.pc_ID;
		parameters[1].Value = model.pc_Attribute;
		parameters[2].Value = model.pc_Title;
		parameters[3].Value = model.pc_AbTitle;
		parameters[4].Value = model.pc_TitleColor;
		parameters[5].Value = model.pc_From;
		parameters[6].Value = model.pc_Author;
		parameters[7].Value = model.pc_AbCon;
		parameters[8].Value = model.pc_Con;
		parameters[9].Value = model.pc_Pic;
		parameters[10].Value = model.pc_Pas_TiWen;
		parameters[11].Value = model.pc_Pas_HuiDa;
		parameters[12].Value = model.pc_Uid;
		parameters[13].Value = model.pc_Ato;
		parameters[14].Value = model.pc_Tags;
		parameters[15].Value = model.CustomClassId;
		parameters[16].Value = model.pc_HtmlFile;
		parameters[17].Value = model.pc_HrefUrl;
		parameters[18].Value = model.pc_KeyWords;
		parameters[19].Value = model.pc_Description;
		parameters[20].Value = model.pc_AudiTing;
		parameters[21].Value = model.pc_Views;
		parameters[22].Value = model.pc_PageWay;
		parameters[23].Value = model.pc_IsAllowComment;
		parameters[24].Value = model.pc_IsCreated;
		parameters[25].Value = model.pc_Build;
		parameters[26].Value = model.pc_UpDateTime;
		parameters[27].Value = model.pc_AddTime;

		DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
	}

	/// <summary>
	/// 删除一条数据
	/// </summary>
	public void Delete(int pc_ID)
	{
		
		StringBuilder strSql=new StringBuilder();
		// T-SQL allows DELETE without FROM. Only the row with this pc_ID is removed, and an
		// unknown id deletes nothing.
		strSql.Append("delete dorbefen_PhotoClass ");
		strSql.Append(" where pc_ID=@pc_ID ");
		SqlParameter[] parameters = {
					new SqlParameter("@pc_ID", SqlDbType.Int,4)			};
		parameters[0].Value = pc_ID;

		DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
	}


	/// <summary>
	/// 得到一个对象实体
	/// </summary>
	public MelnoLia.Model.dorbefen_PhotoClass GetModel(int pc_ID)
	{
		
		StringBuilder strSql=new StringBuilder();
		// The column list here must stay aligned with the names read from the row below, since
		// each field is looked up by column name.
		strSql.Append("select  top 1 pc_ID,pc_Attribute,pc_Title,pc_AbTitle,pc_TitleColor,pc_From,pc_Author,pc_AbCon,pc_Con,pc_Pic,pc_Pas_TiWen,pc_Pas_HuiDa,pc_Uid,pc_Ato,pc_Tags,CustomClassId,pc_HtmlFile,pc_HrefUrl,pc_KeyWords,pc_Description,pc_AudiTing,pc_Views,pc_PageWay,pc_IsAllowComment,pc_IsCreated,pc_Build,pc_UpDateTime,pc_AddTime from dorbefen_PhotoClass ");
		strSql.Append(" where pc_ID=@pc_ID ");
		SqlParameter[] parameters = {
					new SqlParameter("@pc_ID", SqlDbType.Int,4)			};
		parameters[0].Value = pc_ID;

		MelnoLia.Model.dorbefen_PhotoClass model=new MelnoLia.Model.dorbefen_PhotoClass();
		DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
		// No matching row returns null instead of an empty model, so callers must check for null
		// before using the result.
		if(ds.Tables[0].Rows.Count>0)
		{
			// NULL columns read as "" through DBNull.ToString(), so numeric and date fields are
			// parsed only when non-empty. Otherwise the property keeps the default it has in a new
			// model.
			if(ds.Tables[0].Rows[0]["pc_ID"].ToString()!="")
			{
				model.pc_ID=int.Parse(ds.Tables[0].Rows[0]["pc_ID"].ToString());
			}
			model.pc_Attribute=ds.Tables[0].Rows[0]["pc_Attribute"].ToString();
			model.pc_Title=ds.Tables[0].Rows[0]["pc_Title"].ToString();
			model.pc_AbTitle=ds.Tables[0].Rows[0]["pc_AbTitle"].ToString();
			model.pc_TitleColor=ds.Tables[0].Rows[0]["pc_TitleColor"].ToString();
			model.pc_From=ds.Tables[0].Rows[0]["pc_From"].ToString();
			model.pc_Author=ds.Tables[0].Rows[0]["pc_Author"].ToString();
			model.pc_AbCon=ds.Tables[0].Rows[0]["pc_AbCon"].ToString();
			model.pc_Con=ds.Tables[0].Rows[0]["pc_Con"].ToString();
			model.pc_Pic=ds.Tables[0].Rows[0]["pc_Pic"].ToString();
			model.pc_Pas_TiWen=ds.Tables[0].Rows[0]["pc_Pas_TiWen"].ToString();
			model.pc_Pas_HuiDa=ds.Tables[0].Rows[0]["pc_Pas_HuiDa"].ToString();
			if(ds.Tables[0].Rows[0]["pc_Uid"].ToString()!="")
			{
				model.pc_Uid=int.Parse(ds.Tables[0].Rows[0]["pc_Uid"].ToString());
			}
			model.pc_Ato=ds.Tables[0].Rows[0]["pc_Ato"].ToString();
			model.pc_Tags=ds.Tables[0].Rows[0]["pc_Tags"].ToString();
			if(ds.Tables[0].Rows[0]["CustomClassId"].ToString()!="")
			{
				model.CustomClassId=int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
			}
			model.pc_HtmlFile=ds.Tables[0].Rows[0]["pc_HtmlFile"].ToString();
			model.pc_HrefUrl=ds.Tables[0].Rows[0]["pc_HrefUrl"].ToString();
			model.pc_KeyWords=ds.Tables[0].Rows[0]["pc_KeyWords"].ToString();
			model.pc_Description=ds.Tables[0].Rows[0]["pc_Description"].ToString();
			if(ds.Tables[0].Rows[0]["pc_AudiTing"].ToString()!="")
			{
				model.pc_AudiTing=int.Parse(ds.Tables[0].Rows[0]["pc_AudiTing"].ToString());
			}
			if(ds.Tables[0].Rows[0]["pc_Views"].ToString()!="")
			{
				model.pc_Views=int.Parse(ds.Tables[0].Rows[0]["pc_Views"].ToString());
			}
			if(ds.Tables[0].Rows[0]["pc_PageWay"].ToString()!="")
			{
				// A SQL bit reads back as a boolean whose ToString() is "True" or "False".
				// Lower-casing matches "true", and "1" is accepted as well; anything else, such as
				// "False", sets false.
				if((ds.Tables[0].Rows[0]["pc_PageWay"].ToString()=="1")||(ds.Tables[0].Rows[0]["pc_PageWay"].ToString().ToLower()=="true"))
				{
					model.pc_PageWay=true;
				}
				else
				{
					model.pc_PageWay=false;
				}
			}
			if(ds.Tables[0].Rows[0]["pc_IsAllowComment"].ToString()!="")
			{
				if((ds.Tables[0].Rows[0]["pc_IsAllowComment"].ToString()=="1")||(ds.Tables[0].Rows[0]["pc_IsAllowComment"].ToString().ToLower()=="true"))
				{
					model.pc_IsAllowComment=true;
				}
				else
				{
					model.pc_IsAllowComment=false;
				}
			}
			if(ds.Tables[0].Rows[0]["pc_IsCreated"].ToString()!="")
			{
				if((ds.Tables[0].Rows[0]["pc_IsCreated"].ToString()=="1")||(ds.Tables[0].Rows[0]["pc_IsCreated"].ToString().ToLower()=="true"))
				{
					model.pc_IsCreated=true;
				}
				else
				{
					model.pc_IsCreated=false;
				}
			}
			if(ds.Tables[0].Rows[0]["pc_Build"].ToString()!="")
			{
				if((ds.Tables[0].Rows[0]["pc_Build"].ToString()=="1")||(ds.Tables[0].Rows[0]["pc_Build"].ToString().ToLower()=="true"))
				{
					model.pc_Build=true;
				}
				else
				{
					model.pc_Build=false;
				}
			}
			if(ds.Tables[0].Rows[0]["pc_UpDateTime"].ToString()!="")
			{
				// The stored DateTime is turned into text and parsed back, so both steps use the
				// current culture's date format.
				model.pc_UpDateTime=DateTime.Parse(ds.Tables[0].Rows[0]["pc_UpDateTime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["pc_AddTime"].ToString()!="")
			{
				model.pc_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["pc_AddTime"].ToString());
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
		StringBuilder strSql=new StringBuilder();
		// The same column list as GetModel, but returned as a raw DataSet for binding or for
		// callers that read many rows.
		strSql.Append("select pc_ID,pc_Attribute,pc_Title,pc_AbTitle,pc_TitleColor,pc_From,pc_Author,pc_AbCon,pc_Con,pc_Pic,pc_Pas_TiWen,pc_Pas_HuiDa,pc_Uid,pc_Ato,pc_Tags,CustomClassId,pc_HtmlFile,pc_HrefUrl,pc_KeyWords,pc_Description,pc_AudiTing,pc_Views,pc_PageWay,pc_IsAllowComment,pc_IsCreated,pc_Build,pc_UpDateTime,pc_AddTime ");
		strSql.Append(" FROM dorbefen_PhotoClass ");
		// strWhere is placed after " where " exactly as given, so it must be a complete SQL
		// condition such as "CustomClassId=3". An empty or whitespace-only value returns every
		// row, and a null value throws when Trim is called.
		if(strWhere.Trim()!="")
		{
			strSql.Append(" where "+strWhere);
		}
		return DbHelperSQL.Query(strSql.ToString());
	}

	 /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Fixes the table name and the sort order "pc_ID desc", so the newest ids come first.
            // The by-ref counters are passed through unchanged to receive whatever the inherited
            // overload writes into them.
            return GetListPage("dorbefen_PhotoClass", "pc_ID desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }

	#endregion  BasicMethod
}
}
