/*
 * Builds and runs the SQL for the dorbefen_UsersVoting table through the DbHelperSQL helper.
 * Insert, update, delete, existence and single-row reads bind each value as a typed SqlParameter,
 * while GetList appends a caller-supplied condition as text. Rows read back are mapped into model
 * objects, with NULL columns left at the model's defaults.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace UsersCenter.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersVoting
	/// </summary>
	public class dorbefen_UsersVoting
	{
		public dorbefen_UsersVoting()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Only the key column and table name are passed to the helper; nothing here checks or
		// adjusts its result.
		return DbHelperSQL.GetMaxID("uv_ID", "dorbefen_UsersVoting"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int uv_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The query returns a row count for the given key, which DbHelperSQL.Exists reduces to
			// the boolean result.
			strSql.Append("select count(1) from dorbefen_UsersVoting");
			strSql.Append(" where uv_ID=@uv_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uv_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uv_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersVoting model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersVoting(");
			// uv_ID is left out of the column list so the database assigns it; the appended select
			// @@IDENTITY returns that new value in the same batch.
			strSql.Append("uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsComment,uv_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@uv_Item_Name,@uv_Con,@uv_Uid,@uv_StartTime,@uv_EndTime,@uv_State,@uv_IsComment,@uv_AddTime)");
			strSql.Append(";select @@IDENTITY");
			// The Value assignments below fill this array by index, so slot 0 must stay
			// uv_Item_Name through slot 7 uv_AddTime.
			SqlParameter[] parameters = {
					new SqlParameter("@uv_Item_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@uv_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@uv_Uid", SqlDbType.Int,4),
					new SqlParameter("@uv_StartTime", SqlDbType.DateTime),
					new SqlParameter("@uv_EndTime", SqlDbType.DateTime),
					new SqlParameter("@uv_State", SqlDbType.Int,4),
					new SqlParameter("@uv_IsComment", SqlDbType.Int,4),
					new SqlParameter("@uv_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.uv_Item_Name;
			parameters[1].Value = model.uv_Con;
			parameters[2].Value = model.uv_Uid;
			parameters[3].Value = model.uv_StartTime;
			parameters[4].Value = model.uv_EndTime;
			parameters[5].Value = model.uv_State;
			parameters[6].Value = model.uv_IsComment;
			parameters[7].Value = model.uv_AddTime;

			// @@IDENTITY comes back as a numeric value that Convert.ToInt32 narrows; if the helper
			// yields null, the method returns 1 rather than a new ID.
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
		public void Update(UsersCenter.Model.dorbefen_UsersVoting model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_UsersVoting set ");
			strSql.Append("uv_Item_Name=@uv_Item_Name,");
			strSql.Append("uv_Con=@uv_Con,");
			strSql.Append("uv_Uid=@uv_Uid,");
			strSql.Append("uv_StartTime=@uv_StartTime,");
			strSql.Append("uv_EndTime=@uv_EndTime,");
			strSql.Append("uv_State=@uv_State,");
			strSql.Append("uv_IsComment=@uv_IsComment,");
			strSql.Append("uv_AddTime=@uv_AddTime");
			// Every column except uv_ID is overwritten, so callers must pass a fully populated
			// model, such as one from GetModel, or unset fields replace stored values.
			strSql.Append(" where uv_ID=@uv_ID ");
			// uv_ID sits at index 0 here although it comes last in the SQL; names bind parameters
			// to the statement, but the Value assignments below must follow this array order.
			SqlParameter[] parameters = {
					new SqlParameter("@uv_ID", SqlDbType.Int,4),
					new SqlParameter("@uv_Item_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@uv_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@uv_Uid", SqlDbType.Int,4),
					new SqlParameter("@uv_StartTime", SqlDbType.DateTime),
					new SqlParameter("@uv_EndTime", SqlDbType.DateTime),
					new SqlParameter("@uv_State", SqlDbType.Int,4),
					new SqlParameter("@uv_IsComment", SqlDbType.Int,4),
					new SqlParameter("@uv_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.uv_ID;
			parameters[1].Value = model.uv_Item_Name;
			parameters[2].Value = model.uv_Con;
			parameters[3].Value = model.uv_Uid;
			parameters[4].Value = model.uv_StartTime;
			parameters[5].Value = model.uv_EndTime;
			parameters[6].Value = model.uv_State;
			parameters[7].Value = model.uv_IsComment;
			parameters[8].Value = model.uv_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int uv_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// An ID with no row deletes nothing, and SQL Server raises no error for that.
			strSql.Append("delete dorbefen_UsersVoting ");
			strSql.Append(" where uv_ID=@uv_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uv_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uv_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersVoting GetModel(int uv_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the read to one row even if several rows shared the same uv_ID.
			strSql.Append("select  top 1 uv_ID,uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsComment,uv_AddTime from dorbefen_UsersVoting ");
			strSql.Append(" where uv_ID=@uv_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uv_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uv_ID;

			UsersCenter.Model.dorbefen_UsersVoting model=new UsersCenter.Model.dorbefen_UsersVoting();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row returns null, and GetModelByCache relies on that null to skip
			// caching.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull converts to "", so NULL numeric and date columns keep the model's
				// defaults, while NULL text columns become "".
				if(ds.Tables[0].Rows[0]["uv_ID"].ToString()!="")
				{
					model.uv_ID=int.Parse(ds.Tables[0].Rows[0]["uv_ID"].ToString());
				}
				model.uv_Item_Name=ds.Tables[0].Rows[0]["uv_Item_Name"].ToString();
				model.uv_Con=ds.Tables[0].Rows[0]["uv_Con"].ToString();
				if(ds.Tables[0].Rows[0]["uv_Uid"].ToString()!="")
				{
					model.uv_Uid=int.Parse(ds.Tables[0].Rows[0]["uv_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uv_StartTime"].ToString()!="")
				{
					model.uv_StartTime=DateTime.Parse(ds.Tables[0].Rows[0]["uv_StartTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uv_EndTime"].ToString()!="")
				{
					model.uv_EndTime=DateTime.Parse(ds.Tables[0].Rows[0]["uv_EndTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uv_State"].ToString()!="")
				{
					model.uv_State=int.Parse(ds.Tables[0].Rows[0]["uv_State"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uv_IsComment"].ToString()!="")
				{
					model.uv_IsComment=int.Parse(ds.Tables[0].Rows[0]["uv_IsComment"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uv_AddTime"].ToString()!="")
				{
					model.uv_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["uv_AddTime"].ToString());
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
			strSql.Append("select uv_ID,uv_Item_Name,uv_Con,uv_Uid,uv_StartTime,uv_EndTime,uv_State,uv_IsComment,uv_AddTime ");
			strSql.Append(" FROM dorbefen_UsersVoting ");
			// An empty or whitespace-only strWhere returns all rows; a null strWhere throws on
			// Trim.
			if(strWhere.Trim()!="")
			{
				// strWhere is inserted verbatim and is not bound as a parameter: "uv_State=1"
				// gives "... FROM dorbefen_UsersVoting  where uv_State=1", so callers write the
				// whole condition without the keyword.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
