/*
 * Reads and writes rows of the dorbefen_CustomClass table, whose rows form a tree through cc_P_id,
 * with 0 marking a top-level row. The lookup helpers all go through CacheCustomClass, which keeps
 * the whole table as one DataTable in an xyCache entry named "CustomClass" and filters it in
 * memory by cc_ID. The BasicMethod region queries and writes the table directly through
 * DbHelperSQL. Those writes leave the cached table as it was, so cached lookups see them only once
 * RemoveCacheCustomClass has cleared the entry. The three path builders recurse up the parent
 * chain and keep their text in instance StringBuilder fields, so one instance must not run them
 * for two callers at the same time.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_CustomClass
	/// </summary>
	public class dorbefen_CustomClass
	{
		
		#region 	**自定义方法	

		public string CustomClassPath;
        /// <summary>
        /// Accumulates "/dirname" segments for GetCustomClassPath. It is never cleared at the start
        /// of a call, so a second call on the same instance appends to the previous result unless
        /// the caller resets it first.
        /// </summary>
        public StringBuilder sbCustomClassPath = new StringBuilder();
        /// <summary>
        /// Working buffers for the two position builders. Each recursive call empties them, so
        /// every frame saves its own text before recursing and restores it afterwards.
        /// </summary>
        private StringBuilder sbPositionShow = new StringBuilder();
        private StringBuilder sbPosition = new StringBuilder();
		
        public dorbefen_CustomClass()
		{}
        /// <summary>
        /// Returns the full table from the cache, loading it with one query on a miss; a null from
        /// GetCache is the only miss test. Every lookup below filters this table, so rows written
        /// after it was loaded stay invisible until the entry is cleared.
        /// </summary>
        public DataTable CacheCustomClass()
        {
            xyCache cache = new xyCache("CustomClass");
            DataTable CustomClassList = (DataTable)cache.GetCache();
            if (CustomClassList == null)
            {
                // select * loads every row and column, so later Select filters can read any
                // column, such as cc_HtmlFile or cc_Dirname, without another query.
                DataSet ds = DbHelperSQL.Query("select * from dorbefen_CustomClass");
                CustomClassList = ds.Tables[0];
                cache.ExpireTime = 20;  //无访问情况下缓存失效时间 分钟
                cache.SetCache(CustomClassList); //重新创建缓存
            }
            return CustomClassList;
        }
        /// <summary>
        /// Clears the "CustomClass" entry so the next CacheCustomClass call reloads the table from
        /// the database. Call it after Add, Update or Delete, which do not touch the cache
        /// themselves.
        /// </summary>
        public void RemoveCacheCustomClass() {
            xyCache cache = new xyCache("CustomClass");
            if (cache!=null)
            {
                cache.Clear();
            }
        }
        public string GetHtmlFileById(int cc_id)
        {
            // Takes the first row whose cc_ID matches; if none matches, drList[0] throws
            // IndexOutOfRangeException rather than returning an empty string.
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            return drList[0]["cc_HtmlFile"].ToString();
        }
        public string GetContemplate(int cc_id)
        {
            string cc_Contemplate = string.Empty;
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            // DataTable.Select returns an empty array, not null, when nothing matches, so the
            // length test is what yields the empty default. A DBNull field passes the null test,
            // and its ToString gives "".
            if (drList != null && drList.Length > 0 && drList[0]["cc_Contemplate"] !=null)
            {
                cc_Contemplate = drList[0]["cc_Contemplate"].ToString();
            }

            return cc_Contemplate;
        }
        public string GetTemplate(int cc_id)
        {
            // Like GetHtmlFileById, this assumes the id exists; with no match, drList[0] throws.
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            return drList[0]["cc_Template"].ToString();
        }
        /// <summary>
        /// Builds "id,name" for the row and each ancestor, child first, joined by "|". For row 5
        /// "B" whose parent is row 2 "A" with parent 0, the result is "5,B|2,A". An id with no row
        /// gives "".
        /// </summary>
        public string GetCustomClassPositionShowData(int cc_id)
        {
            sbPositionShow.Length = 0;
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (drList.Length > 0)
            {
                sbPositionShow.Append(drList[0]["cc_ID"].ToString());
                sbPositionShow.Append(",");
                sbPositionShow.Append(drList[0]["cc_Name"].ToString());
                // cc_P_id must hold an integer, or int.Parse throws FormatException. The parent
                // chain must end at 0, or the recursion never stops.
                int parentId = int.Parse(drList[0]["cc_P_id"].ToString());
                if (parentId != 0)
                {
                    sbPositionShow.Append("|");
                    // The recursive call empties sbPositionShow and refills it with the parent
                    // chain, so this frame's text is saved first and put back in front afterwards:
                    // "5,B|" followed by "2,A".
                    string currentShow = sbPositionShow.ToString();
                    GetCustomClassPositionShowData(parentId);
                    sbPositionShow.Insert(0, currentShow);
                }
            }
            return sbPositionShow.ToString();
        }
        /// <summary>
        /// Same walk as GetCustomClassPositionShowData, but each entry is "dirname,name,htmlfile".
        /// With row 5 (news, News, n.html) under root 2 (about, About, a.html), the result is
        /// "news,News,n.html|about,About,a.html".
        /// </summary>
        public string GetCustomClassPositionData(int cc_id)
        {
            sbPosition.Length = 0;
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (drList.Length > 0)
            {
                sbPosition.Append(drList[0]["cc_Dirname"].ToString());
                sbPosition.Append(",");
                sbPosition.Append(drList[0]["cc_Name"].ToString());
                sbPosition.Append(",");
                sbPosition.Append(drList[0]["cc_HtmlFile"].ToString());
                
                int parentId = int.Parse(drList[0]["cc_P_id"].ToString());
                if (parentId != 0)
                {
                    sbPosition.Append("|");
                    // Saved for the same reason as in the show variant: the recursive call resets
                    // sbPosition to empty.
                    string currentPosition = sbPosition.ToString();
                    GetCustomClassPositionData(parentId);
                    sbPosition.Insert(0, currentPosition);
                }
            }
            return sbPosition.ToString();
        }

        /// <summary>
        /// Builds a root-first URL path from the row's cc_Dirname and those of its ancestors.
        /// Segments are appended child first while recursing up, then reversed once the root is
        /// reached. Unlike the position builders, this method does not clear its buffer.
        /// </summary>
        public string GetCustomClassPath(int cc_id)
        {
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (drList.Length > 0)
            {
                sbCustomClassPath.Append("/");
                sbCustomClassPath.Append(drList[0]["cc_Dirname"].ToString());
                int parentId = int.Parse(drList[0]["cc_P_id"].ToString());
                if (parentId != 0)
                {
                    // After this call returns, each outer frame returns
                    // sbCustomClassPath.ToString(). Because it reads the field rather than a
                    // local, it sees the reordered buffer that the root frame stored there.
                    GetCustomClassPath(parentId);
                }
                else
                {//这里找到栏目的最大父类
                    // For example, a child "news" under root "about" leaves "/news/about", which
                    // splits into "", "news" and "about". Walking backward and skipping the empty
                    // piece gives "/about/news". A lone root "/about" splits into only two pieces,
                    // fails the length test and is returned unchanged.
                    string[] PathArray = sbCustomClassPath.ToString().Split('/');
                    //遍历得到的Path列表
                    if (PathArray.Length > 2)
                    {
                        //清空sb中的原有栏目列表
                        sbCustomClassPath = new StringBuilder();
                        //为sb排序
                        for (int i = 0; i < PathArray.Length; i++)
                        {
                            //Path列表是数组 长度-1 是最大栏目的目录名称
                            string pathitem = PathArray[(PathArray.Length - 1) - i].ToString();
                            // The leading "/" makes the first split piece empty; skipping empty
                            // pieces keeps a "//" out of the rebuilt path.
                            if (pathitem != "")
                            {

                                sbCustomClassPath.Append("/");
                                sbCustomClassPath.Append(pathitem);
                            }
                        }
                    }
                }

            }
            // If cc_id matches no row, nothing is appended, and whatever the buffer already holds
            // is returned.
            return sbCustomClassPath.ToString();
        }
        public bool GetCustomInExist(int cc_id)
        {
            // Checks the cached table, not the database, unlike Exists below, so a row added since
            // the cache was loaded reports false.
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (drList.Length > 0)
            {
                return true;
            }else{
            return false;
            }
        }
        public string GetCnameBycid(int cc_id)
        {
            string cc_name = string.Empty;
            DataRow[] drList = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (drList.Length > 0)
            {
                // The indexer finds the cc_Name column even though the case differs, because
                // DataRow column lookup falls back to a case-insensitive match. Returns "" when no
                // row matches.
                cc_name = drList[0]["cc_name"].ToString();
            }
            return cc_name;
        }
		#endregion**	
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("cc_ID", "dorbefen_CustomClass"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int cc_ID)
		{
			// A parameterised count of rows with this cc_ID, read straight from the database, so
			// it sees rows that the cached table may not yet hold.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_CustomClass");
			strSql.Append(" where cc_ID=@cc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@cc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = cc_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_CustomClass model)
		{
			// cc_ID and cc_AddTime are left out of the insert, so the database supplies them. The
			// appended select @@IDENTITY returns the new identity value within the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_CustomClass(");
			strSql.Append("cc_Name,cc_P_id,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_ConTable,cc_Template,cc_Contemplate,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic)");
			strSql.Append(" values (");
			strSql.Append("@cc_Name,@cc_P_id,@cc_Dirname,@cc_HtmlFile,@cc_Link,@cc_Tax,@cc_Display,@cc_ConTable,@cc_Template,@cc_Contemplate,@cc_Type,@cc_Domain,@cc_Title,@cc_KeyWords,@cc_Description,@cc_Con,@cc_Pic)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@cc_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_P_id", SqlDbType.Int,4),
					new SqlParameter("@cc_Dirname", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Link", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Tax", SqlDbType.Int,4),
					new SqlParameter("@cc_Display", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Template", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Contemplate", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Type", SqlDbType.Int,4),
					new SqlParameter("@cc_Domain", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Pic", SqlDbType.VarChar,4000)};
			parameters[0].Value = model.cc_Name;
			parameters[1].Value = model.cc_P_id;
			parameters[2].Value = model.cc_Dirname;
			parameters[3].Value = model.cc_HtmlFile;
			parameters[4].Value = model.cc_Link;
			parameters[5].Value = model.cc_Tax;
			parameters[6].Value = model.cc_Display;
			parameters[7].Value = model.cc_ConTable;
			parameters[8].Value = model.cc_Template;
			parameters[9].Value = model.cc_Contemplate;
			parameters[10].Value = model.cc_Type;
			parameters[11].Value = model.cc_Domain;
			parameters[12].Value = model.cc_Title;
			parameters[13].Value = model.cc_KeyWords;
			parameters[14].Value = model.cc_Description;
			parameters[15].Value = model.cc_Con;
			parameters[16].Value = model.cc_Pic;

			// If the batch yields no scalar, the method returns 1 instead of a new id.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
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
		public void Update(MelnoLia.Model.dorbefen_CustomClass model)
		{
			// Overwrites every column except cc_AddTime on the row whose id is model.cc_ID. A
			// model whose id matches no row updates nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_CustomClass set ");
			strSql.Append("cc_Name=@cc_Name,");
			strSql.Append("cc_P_id=@cc_P_id,");
			strSql.Append("cc_Dirname=@cc_Dirname,");
			strSql.Append("cc_HtmlFile=@cc_HtmlFile,");
			strSql.Append("cc_Link=@cc_Link,");
			strSql.Append("cc_Tax=@cc_Tax,");
			strSql.Append("cc_Display=@cc_Display,");
			strSql.Append("cc_ConTable=@cc_ConTable,");
			strSql.Append("cc_Template=@cc_Template,");
			strSql.Append("cc_Contemplate=@cc_Contemplate,");
			strSql.Append("cc_Type=@cc_Type,");
			strSql.Append("cc_Domain=@cc_Domain,");
			strSql.Append("cc_Title=@cc_Title,");
			strSql.Append("cc_KeyWords=@cc_KeyWords,");
			strSql.Append("cc_Description=@cc_Description,");
			strSql.Append("cc_Con=@cc_Con,");
			strSql.Append("cc_Pic=@cc_Pic");
			strSql.Append(" where cc_ID=@cc_ID ");
			// Parameters bind by name, so placing cc_ID first in the array, though it comes last
			// in the SQL, has no effect.
			SqlParameter[] parameters = {
					new SqlParameter("@cc_ID", SqlDbType.Int,4),
					new SqlParameter("@cc_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_P_id", SqlDbType.Int,4),
					new SqlParameter("@cc_Dirname", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Link", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Tax", SqlDbType.Int,4),
					new SqlParameter("@cc_Display", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Template", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Contemplate", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Type", SqlDbType.Int,4),
					new SqlParameter("@cc_Domain", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@cc_Pic", SqlDbType.VarChar,4000)};
			parameters[0].Value = model.cc_ID;
			parameters[1].Value = model.cc_Name;
			parameters[2].Value = model.cc_P_id;
			parameters[3].Value = model.cc_Dirname;
			parameters[4].Value = model.cc_HtmlFile;
			parameters[5].Value = model.cc_Link;
			parameters[6].Value = model.cc_Tax;
			parameters[7].Value = model.cc_Display;
			parameters[8].Value = model.cc_ConTable;
			parameters[9].Value = model.cc_Template;
			parameters[10].Value = model.cc_Contemplate;
			parameters[11].Value = model.cc_Type;
			parameters[12].Value = model.cc_Domain;
			parameters[13].Value = model.cc_Title;
			parameters[14].Value = model.cc_KeyWords;
			parameters[15].Value = model.cc_Description;
			parameters[16].Value = model.cc_Con;
			parameters[17].Value = model.cc_Pic;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int cc_ID)
		{
			// Only the row with this cc_ID is named in the statement. The cached table still holds
			// that row until RemoveCacheCustomClass runs.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_CustomClass ");
			strSql.Append(" where cc_ID=@cc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@cc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = cc_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_CustomClass GetModel(int cc_ID)
		{
			// top 1 combined with a where on cc_ID reads at most one row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 cc_ID,cc_Name,cc_P_id,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_ConTable,cc_Template,cc_Contemplate,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic,cc_AddTime from dorbefen_CustomClass ");
			strSql.Append(" where cc_ID=@cc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@cc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = cc_ID;

			MelnoLia.Model.dorbefen_CustomClass model=new MelnoLia.Model.dorbefen_CustomClass();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives "", so these checks keep int.Parse and DateTime.Parse
				// away from null columns and leave the model's default values in place. String
				// columns that are null simply become "".
				if(ds.Tables[0].Rows[0]["cc_ID"].ToString()!="")
				{
					model.cc_ID=int.Parse(ds.Tables[0].Rows[0]["cc_ID"].ToString());
				}
				model.cc_Name=ds.Tables[0].Rows[0]["cc_Name"].ToString();
				if(ds.Tables[0].Rows[0]["cc_P_id"].ToString()!="")
				{
					model.cc_P_id=int.Parse(ds.Tables[0].Rows[0]["cc_P_id"].ToString());
				}
				model.cc_Dirname=ds.Tables[0].Rows[0]["cc_Dirname"].ToString();
				model.cc_HtmlFile=ds.Tables[0].Rows[0]["cc_HtmlFile"].ToString();
				model.cc_Link=ds.Tables[0].Rows[0]["cc_Link"].ToString();
				if(ds.Tables[0].Rows[0]["cc_Tax"].ToString()!="")
				{
					model.cc_Tax=int.Parse(ds.Tables[0].Rows[0]["cc_Tax"].ToString());
				}
				model.cc_Display=ds.Tables[0].Rows[0]["cc_Display"].ToString();
				model.cc_ConTable=ds.Tables[0].Rows[0]["cc_ConTable"].ToString();
				model.cc_Template=ds.Tables[0].Rows[0]["cc_Template"].ToString();
				model.cc_Contemplate=ds.Tables[0].Rows[0]["cc_Contemplate"].ToString();
				if(ds.Tables[0].Rows[0]["cc_Type"].ToString()!="")
				{
					model.cc_Type=int.Parse(ds.Tables[0].Rows[0]["cc_Type"].ToString());
				}
				model.cc_Domain=ds.Tables[0].Rows[0]["cc_Domain"].ToString();
				model.cc_Title=ds.Tables[0].Rows[0]["cc_Title"].ToString();
				model.cc_KeyWords=ds.Tables[0].Rows[0]["cc_KeyWords"].ToString();
				model.cc_Description=ds.Tables[0].Rows[0]["cc_Description"].ToString();
				model.cc_Con=ds.Tables[0].Rows[0]["cc_Con"].ToString();
				model.cc_Pic=ds.Tables[0].Rows[0]["cc_Pic"].ToString();
				if(ds.Tables[0].Rows[0]["cc_AddTime"].ToString()!="")
				{
					model.cc_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["cc_AddTime"].ToString());
				}
				return model;
			}
			else
			{
				// A missing row returns null rather than an empty model, so callers must check for
				// null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended as raw SQL after " where ", so it must be a complete condition
			// without that keyword. A blank or whitespace-only string returns the whole table, and
			// null throws NullReferenceException at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select cc_ID,cc_Name,cc_P_id,cc_Dirname,cc_HtmlFile,cc_Link,cc_Tax,cc_Display,cc_ConTable,cc_Template,cc_Contemplate,cc_Type,cc_Domain,cc_Title,cc_KeyWords,cc_Description,cc_Con,cc_Pic,cc_AddTime ");
			strSql.Append(" FROM dorbefen_CustomClass ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}


		#endregion  BasicMethod

	}
}
