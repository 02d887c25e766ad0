/*
 * Reads and writes rows of the dorbefen_SinglePage table through the static DbHelperSQL helper,
 * with each method building one SQL statement in a StringBuilder and running it at once. Most
 * methods bind their values through SqlParameter arrays whose slots line up with model properties,
 * while GetList appends its filter text straight into the SQL. GetTemPathById joins a page to its
 * dorbefen_CustomClass row to choose a template path, and GetListPage hands paging to the
 * inherited BasicDAL overload. No fields are kept, so the methods share no state and can be called
 * in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
using MelnoLia.Model;
using MelnoLia.DAL.CMS;
namespace MelnoLia.DAL
{
	/// <summary>
	///数据访问类:dorbefen_SinglePage
	/// </summary>
	public class dorbefen_SinglePage : BasicDAL
	{
		public dorbefen_SinglePage()
		{}
		#region  BasicMethod

        public void UpViews(int id)
        {
            
        }

        /// <summary>
        /// 根据文章id获取他的模板
        /// </summary>
        /// <param name="id">文章Id</param>
        /// <returns>模板相对路径</returns>
        public string GetTemPathById(int id) 
        {
            StringBuilder stb = new StringBuilder();
            // Joins the page to its custom class through SP.CustomClassId = CC.cc_ID; the int id
            // is concatenated, so the text can only hold digits and a sign.
            stb.Append("select CC.cc_Contemplate,CC.cc_Template from dorbefen_SinglePage SP,dorbefen_CustomClass CC where SP.CustomClassId=CC.cc_ID and SP.sp_ID=" + id);
            DataSet ds = DbHelperSQL.Query(stb.ToString());
            string result = string.Empty;
            // When the page id is absent or its class row is missing, no row comes back and the
            // method returns string.Empty.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Column 0 is cc_Contemplate, which is preferred over cc_Template.
                result = ds.Tables[0].Rows[0][0].ToString();
                // A NULL column turns into "" through ToString, so for example cc_Contemplate NULL
                // with cc_Template "a.html" yields "a.html".
                if (result == null || result == "")
                {
                    result = ds.Tables[0].Rows[0][1].ToString();
                }
            }
            return result;
        }

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Hands the key column and table name to DbHelperSQL.GetMaxID, which computes the value.
		return DbHelperSQL.GetMaxID("sp_ID", "dorbefen_SinglePage"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int sp_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_SinglePage");
			strSql.Append(" where sp_ID=@sp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sp_ID", SqlDbType.Int,4)			};
			parameters[0].Value = sp_ID;

			// Runs a count(1) on the id bound as an int parameter; turning the count into a bool
			// is left to DbHelperSQL.Exists.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_SinglePage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_SinglePage(");
			// sp_ID and sp_AddTime are not listed, so on a new row they take whatever the table
			// definition gives them.
			strSql.Append("sp_Title,sp_Con,sp_Seo_Keywords,sp_Seo_Description,CustomClassId)");
			strSql.Append(" values (");
			strSql.Append("@sp_Title,@sp_Con,@sp_Seo_Keywords,@sp_Seo_Description,@CustomClassId)");
			// The trailing select returns the identity made by the insert in the same batch, which
			// becomes this method's return value.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@sp_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@sp_Con", SqlDbType.Text,int.MaxValue),
					new SqlParameter("@sp_Seo_Keywords", SqlDbType.VarChar,4000),
					new SqlParameter("@sp_Seo_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4)};
			// Slot order must match the array above: 0 title, 1 content, 2 keywords, 3
			// description, 4 class id.
			parameters[0].Value = model.sp_Title;
			parameters[1].Value = model.sp_Con;
			parameters[2].Value = model.sp_Seo_Keywords;
			parameters[3].Value = model.sp_Seo_Description;
			parameters[4].Value = model.CustomClassId;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value, so Convert.ToInt32 is needed rather
				// than a cast.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_SinglePage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_SinglePage set ");
			strSql.Append("sp_Title=@sp_Title,");
			strSql.Append("sp_Con=@sp_Con,");
			strSql.Append("sp_Seo_Keywords=@sp_Seo_Keywords,");
			strSql.Append("sp_Seo_Description=@sp_Seo_Description,");
			strSql.Append("CustomClassId=@CustomClassId,");
			// Every column, sp_AddTime included, is overwritten, so a model read with GetModel
			// keeps its time only if the caller leaves sp_AddTime as loaded.
			strSql.Append("sp_AddTime=@sp_AddTime");
			strSql.Append(" where sp_ID=@sp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sp_ID", SqlDbType.Int,4),
					new SqlParameter("@sp_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@sp_Con", SqlDbType.Text,int.MaxValue),
					new SqlParameter("@sp_Seo_Keywords", SqlDbType.VarChar,4000),
					new SqlParameter("@sp_Seo_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@sp_AddTime", SqlDbType.DateTime)};
			// Slot 0 is @sp_ID, which feeds only the where clause; the other slots follow the set
			// list in order.
			parameters[0].Value = model.sp_ID;
			parameters[1].Value = model.sp_Title;
			parameters[2].Value = model.sp_Con;
			parameters[3].Value = model.sp_Seo_Keywords;
			parameters[4].Value = model.sp_Seo_Description;
			parameters[5].Value = model.CustomClassId;
			parameters[6].Value = model.sp_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int sp_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_SinglePage ");
			strSql.Append(" where sp_ID=@sp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sp_ID", SqlDbType.Int,4)			};
			parameters[0].Value = sp_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_SinglePage GetModel(int sp_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// sp_ID is compared for equality, so top 1 just caps the result at the single matching
			// row.
			strSql.Append("select  top 1 sp_ID,sp_Title,sp_Con,sp_Seo_Keywords,sp_Seo_Description,CustomClassId,sp_AddTime from dorbefen_SinglePage ");
			strSql.Append(" where sp_ID=@sp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sp_ID", SqlDbType.Int,4)			};
			parameters[0].Value = sp_ID;

			MelnoLia.Model.dorbefen_SinglePage model=new MelnoLia.Model.dorbefen_SinglePage();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// With no matching row the model built above is dropped and null is returned.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL int or date column reads as "" and is skipped, leaving the model's
				// default value in place.
				if(ds.Tables[0].Rows[0]["sp_ID"].ToString()!="")
				{
					model.sp_ID=int.Parse(ds.Tables[0].Rows[0]["sp_ID"].ToString());
				}
				// String columns are copied as is, so a NULL title becomes "" rather than null.
				model.sp_Title=ds.Tables[0].Rows[0]["sp_Title"].ToString();
				model.sp_Con=ds.Tables[0].Rows[0]["sp_Con"].ToString();
				model.sp_Seo_Keywords=ds.Tables[0].Rows[0]["sp_Seo_Keywords"].ToString();
				model.sp_Seo_Description=ds.Tables[0].Rows[0]["sp_Seo_Description"].ToString();
				if(ds.Tables[0].Rows[0]["CustomClassId"].ToString()!="")
				{
					model.CustomClassId=int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sp_AddTime"].ToString()!="")
				{
					model.sp_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["sp_AddTime"].ToString());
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
			strSql.Append("select sp_ID,sp_Title,sp_Con,sp_Seo_Keywords,sp_Seo_Description,CustomClassId,sp_AddTime ");
			strSql.Append(" FROM dorbefen_SinglePage ");
			if(strWhere.Trim()!="")
			{
				// strWhere is placed after " where " as raw SQL, so it must be a full condition;
				// an empty or blank string lists every row.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        #endregion  BasicMethod
        #region 数据集合
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Passes the table name and the "sp_id desc" sort to the inherited overload, which
            // fills _zs and _datacount through the ref arguments.
            return GetListPage("dorbefen_singlepage", "sp_id desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }
        #endregion
	}
}
