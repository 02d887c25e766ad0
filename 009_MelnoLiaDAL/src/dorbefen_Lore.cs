/*
 * Reads and writes rows of the dorbefen_Lore table, which stores a URL, content, a target string
 * and an add time per row, and maps them to MelnoLia.Model.dorbefen_Lore objects. Each method
 * assembles SQL text and named SqlParameters and passes them to a static DbHelperSQL method,
 * keeping no state between calls. Add lets the database assign lor_ID and returns it, and later
 * calls use that ID for Update, Delete, GetModel and Exists.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Lore
	/// </summary>
	public class dorbefen_Lore
	{
		public dorbefen_Lore()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据的时候获得ID自增长的最大值暨最新一条数据的ID+1
		/// </summary>
		public int GetMaxId()
		{
			// Hands the key column lor_ID and the table name to the helper. Add does not use this
			// value, because the key comes from @@IDENTITY.
			return DbHelperSQL.GetMaxID("lor_ID", "dorbefen_Lore"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int lor_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given lor_ID, and the helper's Exists call turns that query
			// into the returned bool.
			strSql.Append("select count(1) from dorbefen_Lore");
			strSql.Append(" where lor_ID=@lor_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@lor_ID", SqlDbType.Int,4)			};
			parameters[0].Value = lor_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Lore model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Lore(");
			// lor_ID is not inserted; the database supplies it and the appended select reads it
			// back.
			strSql.Append("lor_Url,lor_Con,lor_TarGet,lor_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@lor_Url,@lor_Con,@lor_TarGet,@lor_AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@lor_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@lor_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@lor_TarGet", SqlDbType.VarChar,4000),
					new SqlParameter("@lor_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.lor_Url;
			parameters[1].Value = model.lor_Con;
			parameters[2].Value = model.lor_TarGet;
			parameters[3].Value = model.lor_AddTime;

			// obj holds the single value from the trailing select @@IDENTITY, a numeric that
			// Convert.ToInt32 narrows to int.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				// If nothing comes back, 0 is returned in place of a key.
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Lore model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Lore set ");
			strSql.Append("lor_Url=@lor_Url,");
			strSql.Append("lor_Con=@lor_Con,");
			// lor_AddTime is not in the SET list, so an update leaves the stored add time as it
			// was inserted, whatever the model holds.
			strSql.Append("lor_TarGet=@lor_TarGet");
			strSql.Append(" where lor_ID=@lor_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@lor_ID", SqlDbType.Int,4),
					new SqlParameter("@lor_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@lor_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@lor_TarGet", SqlDbType.VarChar,4000)};
			// The ID is bound first though it appears last in the SQL; names, not positions in the
			// text, tie values to placeholders.
			parameters[0].Value = model.lor_ID;
			parameters[1].Value = model.lor_Url;
			parameters[2].Value = model.lor_Con;
			parameters[3].Value = model.lor_TarGet;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int lor_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Lore ");
			strSql.Append(" where lor_ID=@lor_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@lor_ID", SqlDbType.Int,4)			};
			parameters[0].Value = lor_ID;

			// A lor_ID with no row removes nothing.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Lore GetModel(int lor_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 lor_ID,lor_Url,lor_Con,lor_TarGet,lor_AddTime from dorbefen_Lore ");
			strSql.Append(" where lor_ID=@lor_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@lor_ID", SqlDbType.Int,4)			};
			parameters[0].Value = lor_ID;

			MelnoLia.Model.dorbefen_Lore model=new MelnoLia.Model.dorbefen_Lore();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No row means null is returned, so callers must check for it before reading fields.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives "", so the parse runs only for non-NULL values and a
				// NULL leaves the model's default in place.
				if(ds.Tables[0].Rows[0]["lor_ID"].ToString()!="")
				{
					model.lor_ID=int.Parse(ds.Tables[0].Rows[0]["lor_ID"].ToString());
				}
				// The three text columns are copied as strings, and a NULL turns into "".
				model.lor_Url=ds.Tables[0].Rows[0]["lor_Url"].ToString();
				model.lor_Con=ds.Tables[0].Rows[0]["lor_Con"].ToString();
				model.lor_TarGet=ds.Tables[0].Rows[0]["lor_TarGet"].ToString();
				if(ds.Tables[0].Rows[0]["lor_AddTime"].ToString()!="")
				{
					// The date is parsed back from its current-culture string form, so it keeps
					// only what that string shows.
					model.lor_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["lor_AddTime"].ToString());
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
			strSql.Append("select lor_ID,lor_Url,lor_Con,lor_TarGet,lor_AddTime ");
			strSql.Append(" FROM dorbefen_Lore ");
			// An empty or whitespace strWhere selects every row, and a null one throws at Trim.
			// Otherwise the text follows " where " unchanged, e.g. "lor_ID>5" gives " where
			// lor_ID>5".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
