/*
 * Reads and writes rows of the dorbefen_System_Log table through the static DbHelperSQL helper,
 * building one SQL statement per method. Unlike the single-page class it derives from no base
 * class, so it has no paging method. Rows can be removed at three widths: by one log id, by every
 * row of one log type, or all at once. Insert and update bind values through SqlParameter arrays
 * in model property order, GetList appends caller-supplied filter text, and since no fields are
 * kept the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
using MelnoLia.Model;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_System_Log
	/// </summary>
	public class dorbefen_System_Log
	{
		public dorbefen_System_Log()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Hands the key column and table name to DbHelperSQL.GetMaxID, which does the work.
		return DbHelperSQL.GetMaxID("sys_Log_ID", "dorbefen_System_Log"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int sys_Log_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_System_Log");
			strSql.Append(" where sys_Log_ID=@sys_Log_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sys_Log_ID", SqlDbType.Int,4)			};
			parameters[0].Value = sys_Log_ID;

			// Counts rows with the given id; DbHelperSQL.Exists turns that count into the result.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_System_Log model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_System_Log(");
			// sys_Log_ID and sys_Log_Addtime are not inserted, so their values on a new row come
			// from the table definition.
			strSql.Append("sys_Log_Type,sys_Log_Url,sys_Log_Cli_Name,sys_Log_Cli_Ip,sys_Log_Username,sys_Log_Logcon)");
			strSql.Append(" values (");
			strSql.Append("@sys_Log_Type,@sys_Log_Url,@sys_Log_Cli_Name,@sys_Log_Cli_Ip,@sys_Log_Username,@sys_Log_Logcon)");
			// Returns the identity made by this insert in the same batch, used as the method's
			// result.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@sys_Log_Type", SqlDbType.Int,4),
					new SqlParameter("@sys_Log_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Cli_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Cli_Ip", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Username", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Logcon", SqlDbType.VarChar,4000)};
			// Slot order matches the array: 0 type, 1 url, 2 client name, 3 client ip, 4 username,
			// 5 log text.
			parameters[0].Value = model.sys_Log_Type;
			parameters[1].Value = model.sys_Log_Url;
			parameters[2].Value = model.sys_Log_Cli_Name;
			parameters[3].Value = model.sys_Log_Cli_Ip;
			parameters[4].Value = model.sys_Log_Username;
			parameters[5].Value = model.sys_Log_Logcon;
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY is numeric, so Convert.ToInt32 turns it into the int id.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_System_Log model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_System_Log set ");
			strSql.Append("sys_Log_Type=@sys_Log_Type,");
			strSql.Append("sys_Log_Url=@sys_Log_Url,");
			strSql.Append("sys_Log_Cli_Name=@sys_Log_Cli_Name,");
			strSql.Append("sys_Log_Cli_Ip=@sys_Log_Cli_Ip,");
			strSql.Append("sys_Log_Username=@sys_Log_Username,");
			strSql.Append("sys_Log_Logcon=@sys_Log_Logcon,");
			// Update also overwrites sys_Log_Addtime, so the model must carry the time to keep.
			strSql.Append("sys_Log_Addtime=@sys_Log_Addtime");
			strSql.Append(" where sys_Log_ID=@sys_Log_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sys_Log_ID", SqlDbType.Int,4),
					new SqlParameter("@sys_Log_Type", SqlDbType.Int,4),
					new SqlParameter("@sys_Log_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Cli_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Cli_Ip", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Username", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Logcon", SqlDbType.VarChar,4000),
					new SqlParameter("@sys_Log_Addtime", SqlDbType.DateTime)};
			// Slot 0 is the id used by the where clause; slots 1 to 7 follow the set list.
			parameters[0].Value = model.sys_Log_ID;
			parameters[1].Value = model.sys_Log_Type;
			parameters[2].Value = model.sys_Log_Url;
			parameters[3].Value = model.sys_Log_Cli_Name;
			parameters[4].Value = model.sys_Log_Cli_Ip;
			parameters[5].Value = model.sys_Log_Username;
			parameters[6].Value = model.sys_Log_Logcon;
			parameters[7].Value = model.sys_Log_Addtime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int sys_Log_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_System_Log ");
			strSql.Append(" where sys_Log_ID=@sys_Log_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sys_Log_ID", SqlDbType.Int,4)			};
			parameters[0].Value = sys_Log_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 根据日志类别删除数据
		/// </summary>
		public void DeleteByLogType(int type)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_System_Log ");
			// Deletes every row whose type equals the given value, not just one.
			strSql.Append(" where sys_log_type=@sys_log_type ");
			SqlParameter[] parameters = {
					new SqlParameter("@sys_log_type", SqlDbType.Int,4)			};
			parameters[0].Value = type;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 清空日志
		/// </summary>
		public void DeleteAll()
		{
			StringBuilder strSql=new StringBuilder();
			// With no where clause this statement removes every row in the table.
			strSql.Append("delete dorbefen_System_Log ");

			// Uses the ExecuteSql overload without parameters, since the statement binds none.
			DbHelperSQL.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_System_Log GetModel(int sys_Log_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The id is compared for equality, so top 1 just keeps the single matching row.
			strSql.Append("select  top 1 sys_Log_ID,sys_Log_Type,sys_Log_Url,sys_Log_Cli_Name,sys_Log_Cli_Ip,sys_Log_Username,sys_Log_Logcon,sys_Log_Addtime from dorbefen_System_Log ");
			strSql.Append(" where sys_Log_ID=@sys_Log_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@sys_Log_ID", SqlDbType.Int,4)			};
			parameters[0].Value = sys_Log_ID;

			MelnoLia.Model.dorbefen_System_Log model=new MelnoLia.Model.dorbefen_System_Log();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row gives null instead of the empty model made above.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["sys_Log_ID"].ToString()!="")
				{
					model.sys_Log_ID=int.Parse(ds.Tables[0].Rows[0]["sys_Log_ID"].ToString());
				}
				// A NULL type reads as "" and is skipped, leaving the model's default type.
				if(ds.Tables[0].Rows[0]["sys_Log_Type"].ToString()!="")
				{
					model.sys_Log_Type=int.Parse(ds.Tables[0].Rows[0]["sys_Log_Type"].ToString());
				}
				// Text columns are copied directly; a NULL value becomes "".
				model.sys_Log_Url=ds.Tables[0].Rows[0]["sys_Log_Url"].ToString();
				model.sys_Log_Cli_Name=ds.Tables[0].Rows[0]["sys_Log_Cli_Name"].ToString();
				model.sys_Log_Cli_Ip=ds.Tables[0].Rows[0]["sys_Log_Cli_Ip"].ToString();
				model.sys_Log_Username=ds.Tables[0].Rows[0]["sys_Log_Username"].ToString();
				model.sys_Log_Logcon=ds.Tables[0].Rows[0]["sys_Log_Logcon"].ToString();
				if(ds.Tables[0].Rows[0]["sys_Log_Addtime"].ToString()!="")
				{
					model.sys_Log_Addtime=DateTime.Parse(ds.Tables[0].Rows[0]["sys_Log_Addtime"].ToString());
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
			strSql.Append("select sys_Log_ID,sys_Log_Type,sys_Log_Url,sys_Log_Cli_Name,sys_Log_Cli_Ip,sys_Log_Username,sys_Log_Logcon,sys_Log_Addtime ");
			strSql.Append(" FROM dorbefen_System_Log ");
			if(strWhere.Trim()!="")
			{
				// strWhere goes in as raw SQL after " where ", for example "sys_Log_Type=2"; an
				// empty or blank string returns all rows.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
