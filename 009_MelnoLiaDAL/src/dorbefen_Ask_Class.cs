/*
 * Maps rows of the dorbefen_Ask_Class table to and from MelnoLia.Model.dorbefen_Ask_Class objects.
 * Each method builds one SQL statement and hands it to the static DbHelperSQL helper, which owns
 * connections and execution. The class holds no state, so instances are interchangeable and calls
 * need no particular order. Add, Update and GetModel share the same three data columns, and
 * ask_Class_ID is only read or matched, never written.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Ask_Class
	/// </summary>
	public class dorbefen_Ask_Class
	{
		public dorbefen_Ask_Class()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Passes the key column and table names to DbHelperSQL.GetMaxID and returns whatever that
		// helper computes. Add does not use this value, because it takes its ID from the database.
		return DbHelperSQL.GetMaxID("ask_Class_ID", "dorbefen_Ask_Class"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ask_Class_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// On a unique key, count(1) under the key filter is 0 or 1. The bool returned comes
			// from DbHelperSQL.Exists reading that count.
			strSql.Append("select count(1) from dorbefen_Ask_Class");
			strSql.Append(" where ask_Class_ID=@ask_Class_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Class_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Class_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Ask_Class model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Ask_Class(");
			strSql.Append("ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ask_Class_Name,@ask_Class_Parent_Id,@ask_Class_AddTime)");
			// The batch ends with select @@IDENTITY, the last identity value generated on this
			// connection, so GetSingle yields the new ask_Class_ID as a numeric value.
			// Convert.ToInt32 below turns a result of 42 into the int 42, and a value beyond int
			// range throws OverflowException.
			strSql.Append(";select @@IDENTITY");
			// The parameter for ask_Class_Parent_Id is VarChar, so the parent reference travels as
			// text. This matches GetModel, which reads it back with ToString.
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Class_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Class_Parent_Id", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Class_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ask_Class_Name;
			parameters[1].Value = model.ask_Class_Parent_Id;
			parameters[2].Value = model.ask_Class_AddTime;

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
		public void Update(MelnoLia.Model.dorbefen_Ask_Class model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every data column is overwritten from the model. A caller changing one field must
			// first load the others, for example through GetModel, or whatever values the model
			// currently holds replace them.
			strSql.Append("update dorbefen_Ask_Class set ");
			strSql.Append("ask_Class_Name=@ask_Class_Name,");
			strSql.Append("ask_Class_Parent_Id=@ask_Class_Parent_Id,");
			strSql.Append("ask_Class_AddTime=@ask_Class_AddTime");
			strSql.Append(" where ask_Class_ID=@ask_Class_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Class_ID", SqlDbType.Int,4),
					new SqlParameter("@ask_Class_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Class_Parent_Id", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Class_AddTime", SqlDbType.DateTime)};
			// The key sits at index 0 here, so each data parameter is one slot later than in Add.
			// For example, the name is at index 0 in Add and at index 1 in Update.
			parameters[0].Value = model.ask_Class_ID;
			parameters[1].Value = model.ask_Class_Name;
			parameters[2].Value = model.ask_Class_Parent_Id;
			parameters[3].Value = model.ask_Class_AddTime;

			// The affected-row count is not used, so an ID with no matching row passes through
			// here without notice. The same holds for Delete below.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ask_Class_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Ask_Class ");
			strSql.Append(" where ask_Class_ID=@ask_Class_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Class_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Class_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Class GetModel(int ask_Class_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ask_Class_ID,ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime from dorbefen_Ask_Class ");
			strSql.Append(" where ask_Class_ID=@ask_Class_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Class_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Class_ID;

			MelnoLia.Model.dorbefen_Ask_Class model=new MelnoLia.Model.dorbefen_Ask_Class();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An ID with no row returns null rather than the empty model built above, so callers
			// must test for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so this check leaves the property at
				// its default when the column is NULL. String columns are different: a NULL there
				// becomes "" rather than null.
				if(ds.Tables[0].Rows[0]["ask_Class_ID"].ToString()!="")
				{
					model.ask_Class_ID=int.Parse(ds.Tables[0].Rows[0]["ask_Class_ID"].ToString());
				}
				model.ask_Class_Name=ds.Tables[0].Rows[0]["ask_Class_Name"].ToString();
				model.ask_Class_Parent_Id=ds.Tables[0].Rows[0]["ask_Class_Parent_Id"].ToString();
				if(ds.Tables[0].Rows[0]["ask_Class_AddTime"].ToString()!="")
				{
					// The value goes through ToString and DateTime.Parse, both using the current
					// culture. The round trip therefore depends on the formatting and parsing
					// culture being the same.
					model.ask_Class_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ask_Class_AddTime"].ToString());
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
			strSql.Append("select ask_Class_ID,ask_Class_Name,ask_Class_Parent_Id,ask_Class_AddTime ");
			strSql.Append(" FROM dorbefen_Ask_Class ");
			// strWhere must not be null, because Trim is called on it. A blank string returns the
			// whole table, and any other text is appended verbatim after "where" as raw SQL, for
			// example "ask_Class_Parent_Id='3'".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
