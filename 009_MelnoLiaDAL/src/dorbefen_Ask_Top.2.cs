/*
 * Reads and writes rows of the dorbefen_Ask_Top table, converting between table rows and
 * MelnoLia.Model.dorbefen_Ask_Top objects. Each method builds a T-SQL string, binds typed
 * SqlParameter values by their @names, and hands both to a static DbHelperSQL call. The class
 * holds no fields, so its methods keep no shared state and can be called in any order. Rows are
 * keyed by ask_Top_ID, which Add reads back from the database rather than supplying.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Ask_Top
	/// </summary>
	public class dorbefen_Ask_Top
	{
		public dorbefen_Ask_Top()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据的时候获得ID自增长的最大值暨最新一条数据的ID+1
		/// </summary>
		public int GetMaxId()
		{
			// Passes the key column and table name to the helper. Add neither calls this nor
			// writes ask_Top_ID, so a number obtained here plays no part in an insert.
			return DbHelperSQL.GetMaxID("ask_Top_ID", "dorbefen_Ask_Top"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ask_Top_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The query yields how many rows carry this ID, and DbHelperSQL.Exists receives that
			// query to produce the bool.
			strSql.Append("select count(1) from dorbefen_Ask_Top");
			strSql.Append(" where ask_Top_ID=@ask_Top_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Top_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Top_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Ask_Top model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Ask_Top(");
			// ask_Top_ID is left out of the column list; the new key is read back by the trailing
			// select instead.
			strSql.Append("ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ask_Top_Title,@ask_Top_Con,@ask_Author,@ask_Pv,@ask_State,@ask_Int,@ask_Cla_Id,@ask_Ar,@ask_Cip,@ask_Top_AddTime)");
			// Running select @@IDENTITY in the same batch as the insert picks up the identity
			// value that insert produced; SQL Server returns it as a numeric, which
			// Convert.ToInt32 below turns into an int.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Top_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Top_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Pv", SqlDbType.Int,4),
					new SqlParameter("@ask_State", SqlDbType.Int,4),
					new SqlParameter("@ask_Int", SqlDbType.Int,4),
					new SqlParameter("@ask_Cla_Id", SqlDbType.Int,4),
					new SqlParameter("@ask_Ar", SqlDbType.Int,4),
					new SqlParameter("@ask_Cip", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Top_AddTime", SqlDbType.DateTime)};
			// Each index must match the position of its parameter in the array above, not the
			// column order in the SQL, because SqlClient binds values by @name.
			parameters[0].Value = model.ask_Top_Title;
			parameters[1].Value = model.ask_Top_Con;
			parameters[2].Value = model.ask_Author;
			parameters[3].Value = model.ask_Pv;
			parameters[4].Value = model.ask_State;
			parameters[5].Value = model.ask_Int;
			parameters[6].Value = model.ask_Cla_Id;
			parameters[7].Value = model.ask_Ar;
			parameters[8].Value = model.ask_Cip;
			parameters[9].Value = model.ask_Top_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				// When no value comes back, 1 is returned in place of a generated key.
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
		public void Update(MelnoLia.Model.dorbefen_Ask_Top model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Ask_Top set ");
			strSql.Append("ask_Top_Title=@ask_Top_Title,");
			strSql.Append("ask_Top_Con=@ask_Top_Con,");
			strSql.Append("ask_Author=@ask_Author,");
			strSql.Append("ask_Pv=@ask_Pv,");
			strSql.Append("ask_State=@ask_State,");
			strSql.Append("ask_Int=@ask_Int,");
			strSql.Append("ask_Cla_Id=@ask_Cla_Id,");
			strSql.Append("ask_Ar=@ask_Ar,");
			strSql.Append("ask_Cip=@ask_Cip,");
			strSql.Append("ask_Top_AddTime=@ask_Top_AddTime");
			strSql.Append(" where ask_Top_ID=@ask_Top_ID ");
			// @ask_Top_ID is first in the array but last in the SQL text; binding is by name, so
			// only the index used for each value below must agree with this array.
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Top_ID", SqlDbType.Int,4),
					new SqlParameter("@ask_Top_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Top_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Pv", SqlDbType.Int,4),
					new SqlParameter("@ask_State", SqlDbType.Int,4),
					new SqlParameter("@ask_Int", SqlDbType.Int,4),
					new SqlParameter("@ask_Cla_Id", SqlDbType.Int,4),
					new SqlParameter("@ask_Ar", SqlDbType.Int,4),
					new SqlParameter("@ask_Cip", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Top_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ask_Top_ID;
			parameters[1].Value = model.ask_Top_Title;
			parameters[2].Value = model.ask_Top_Con;
			parameters[3].Value = model.ask_Author;
			parameters[4].Value = model.ask_Pv;
			parameters[5].Value = model.ask_State;
			parameters[6].Value = model.ask_Int;
			parameters[7].Value = model.ask_Cla_Id;
			parameters[8].Value = model.ask_Ar;
			parameters[9].Value = model.ask_Cip;
			parameters[10].Value = model.ask_Top_AddTime;

			// Every listed column is overwritten, so the model must be fully loaded (for example,
			// from GetModel) or fields left at their defaults replace stored data. An ID with no
			// row matches nothing and changes no rows.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ask_Top_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Ask_Top ");
			// An ID that matches no row deletes nothing.
			strSql.Append(" where ask_Top_ID=@ask_Top_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Top_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Top_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Top GetModel(int ask_Top_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at one row, though the filter is on the key.
			strSql.Append("select  top 1 ask_Top_ID,ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime from dorbefen_Ask_Top ");
			strSql.Append(" where ask_Top_ID=@ask_Top_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Top_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Top_ID;

			MelnoLia.Model.dorbefen_Ask_Top model=new MelnoLia.Model.dorbefen_Ask_Top();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// With no matching row, the caller gets null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString() is empty, so each numeric or
				// date field is parsed only when present and otherwise keeps the model's default.
				// For example, a NULL ask_Pv gives "" and model.ask_Pv stays untouched.
				if(ds.Tables[0].Rows[0]["ask_Top_ID"].ToString()!="")
				{
					model.ask_Top_ID=int.Parse(ds.Tables[0].Rows[0]["ask_Top_ID"].ToString());
				}
				// Text columns are copied without a check, so a NULL becomes an empty string, not
				// null.
				model.ask_Top_Title=ds.Tables[0].Rows[0]["ask_Top_Title"].ToString();
				model.ask_Top_Con=ds.Tables[0].Rows[0]["ask_Top_Con"].ToString();
				model.ask_Author=ds.Tables[0].Rows[0]["ask_Author"].ToString();
				if(ds.Tables[0].Rows[0]["ask_Pv"].ToString()!="")
				{
					model.ask_Pv=int.Parse(ds.Tables[0].Rows[0]["ask_Pv"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ask_State"].ToString()!="")
				{
					model.ask_State=int.Parse(ds.Tables[0].Rows[0]["ask_State"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ask_Int"].ToString()!="")
				{
					model.ask_Int=int.Parse(ds.Tables[0].Rows[0]["ask_Int"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ask_Cla_Id"].ToString()!="")
				{
					model.ask_Cla_Id=int.Parse(ds.Tables[0].Rows[0]["ask_Cla_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ask_Ar"].ToString()!="")
				{
					model.ask_Ar=int.Parse(ds.Tables[0].Rows[0]["ask_Ar"].ToString());
				}
				model.ask_Cip=ds.Tables[0].Rows[0]["ask_Cip"].ToString();
				if(ds.Tables[0].Rows[0]["ask_Top_AddTime"].ToString()!="")
				{
					// The date goes out through ToString and back through DateTime.Parse, both
					// under the current culture, so only the parts that the default string prints
					// are kept.
					model.ask_Top_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ask_Top_AddTime"].ToString());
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
			strSql.Append("select ask_Top_ID,ask_Top_Title,ask_Top_Con,ask_Author,ask_Pv,ask_State,ask_Int,ask_Cla_Id,ask_Ar,ask_Cip,ask_Top_AddTime ");
			strSql.Append(" FROM dorbefen_Ask_Top ");
			// strWhere is appended verbatim after " where ". An empty or all-space value returns
			// the whole table, and a null value throws NullReferenceException at Trim. For
			// example, "ask_State=1" yields "... FROM dorbefen_Ask_Top  where ask_State=1".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// No parameters accompany this query, so any values in strWhere must already be
			// written into its text.
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
