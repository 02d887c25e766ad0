/*
 * Maps rows of the dorbefen_RolePermissions table, each pairing an rp_R_Id with an rp_Per_Id, to
 * and from MelnoLia.Model.dorbefen_RolePermissions objects through DbHelperSQL. Each method builds
 * one SQL statement. Exists, Update, Delete and GetModel find their row by rp_ID through an Int
 * parameter. Add reports the identity the database generated, which is the rp_ID the other methods
 * take. No state is kept between calls.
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
	/// 数据访问类:dorbefen_RolePermissions
	/// </summary>
	public class dorbefen_RolePermissions
	{
	    public dorbefen_RolePermissions()
		{}
		#region  BasicMethod



		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("rp_ID", "dorbefen_RolePermissions"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int rp_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns how many rows carry this rp_ID, and that single value is handed to
			// DbHelperSQL.Exists.
			strSql.Append("select count(1) from dorbefen_RolePermissions");
			strSql.Append(" where rp_ID=@rp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rp_ID", SqlDbType.Int,4)			};
			parameters[0].Value = rp_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_RolePermissions model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_RolePermissions(");
			// rp_ID is not supplied because the database generates it, which the @@IDENTITY read
			// below depends on; rp_AddTime is taken from the model on insert.
			strSql.Append("rp_R_Id,rp_Per_Id,rp_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@rp_R_Id,@rp_Per_Id,@rp_AddTime)");
			// The trailing select returns the new row's identity in the same round trip.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@rp_R_Id", SqlDbType.Int,4),
					new SqlParameter("@rp_Per_Id", SqlDbType.Int,4),
					new SqlParameter("@rp_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.rp_R_Id;
			parameters[1].Value = model.rp_Per_Id;
			parameters[2].Value = model.rp_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// If GetSingle returns null, the caller gets 0 instead of an id.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// The identity comes back as a decimal, and Convert.ToInt32 turns 17 into 17; a
				// value past int range throws OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_RolePermissions model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_RolePermissions set ");
			strSql.Append("rp_R_Id=@rp_R_Id,");
			strSql.Append("rp_Per_Id=@rp_Per_Id,");
			strSql.Append("rp_AddTime=@rp_AddTime");
			strSql.Append(" where rp_ID=@rp_ID ");
			// Binding is by name, so @rp_ID can come first here though it comes last in the SQL;
			// the indexes below must match this array.
			SqlParameter[] parameters = {
					new SqlParameter("@rp_ID", SqlDbType.Int,4),
					new SqlParameter("@rp_R_Id", SqlDbType.Int,4),
					new SqlParameter("@rp_Per_Id", SqlDbType.Int,4),
					new SqlParameter("@rp_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.rp_ID;
			parameters[1].Value = model.rp_R_Id;
			parameters[2].Value = model.rp_Per_Id;
			parameters[3].Value = model.rp_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int rp_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Without FROM this is still valid T-SQL, and it removes only the row matching rp_ID.
			strSql.Append("delete dorbefen_RolePermissions ");
			strSql.Append(" where rp_ID=@rp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rp_ID", SqlDbType.Int,4)			};
			parameters[0].Value = rp_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_RolePermissions GetModel(int rp_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 rp_ID,rp_R_Id,rp_Per_Id,rp_AddTime from dorbefen_RolePermissions ");
			strSql.Append(" where rp_ID=@rp_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rp_ID", SqlDbType.Int,4)			};
			parameters[0].Value = rp_ID;

			MelnoLia.Model.dorbefen_RolePermissions model=new MelnoLia.Model.dorbefen_RolePermissions();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// With no matching row the method returns null, even though a model was already
			// created.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Every column here is numeric or a date, so each one is checked. A NULL column
				// reads as DBNull, whose ToString is "", and the property keeps its default
				// instead of int.Parse throwing FormatException.
				if(ds.Tables[0].Rows[0]["rp_ID"].ToString()!="")
				{
					model.rp_ID=int.Parse(ds.Tables[0].Rows[0]["rp_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rp_R_Id"].ToString()!="")
				{
					model.rp_R_Id=int.Parse(ds.Tables[0].Rows[0]["rp_R_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rp_Per_Id"].ToString()!="")
				{
					model.rp_Per_Id=int.Parse(ds.Tables[0].Rows[0]["rp_Per_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rp_AddTime"].ToString()!="")
				{
					// The value goes through text and back, so both ToString and DateTime.Parse
					// use the current culture.
					model.rp_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["rp_AddTime"].ToString());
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
			strSql.Append("select rp_ID,rp_R_Id,rp_Per_Id,rp_AddTime ");
			strSql.Append(" FROM dorbefen_RolePermissions ");
			// If strWhere is empty or whitespace, no filter is added and every row returns; a null
			// strWhere throws at Trim.
			if(strWhere.Trim()!="")
			{
				// The caller's condition goes in verbatim as SQL text; for example "rp_R_Id = 3"
				// lists that role's permissions.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
 

		#endregion  BasicMethod
	}
}
