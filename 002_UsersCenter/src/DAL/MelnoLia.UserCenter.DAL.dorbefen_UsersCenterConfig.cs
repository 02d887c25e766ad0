/*
 * Data access for the user center configuration table, built on the shared DbHelperSQL helper.
 * Each method composes one SQL statement in a StringBuilder and passes values through positional
 * SqlParameter arrays, whose order must match the assignments below them. GetModel reads one row
 * into a model and returns null when none matches. GetList returns the raw DataSet for a filter
 * and leaves mapping to the caller. Add returns the new identity, and Update rewrites every column
 * of the row with the given id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace UsersCenter.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersCenterConfig
	/// </summary>
	public class dorbefen_UsersCenterConfig
	{
		public dorbefen_UsersCenterConfig()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return MelnoLia.Utility.DbHelperSQL.GetMaxID("ucc_ID", "dorbefen_UsersCenterConfig"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ucc_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with this id and returns the helper's boolean for that count unchanged.
			strSql.Append("select count(1) from dorbefen_UsersCenterConfig");
			strSql.Append(" where ucc_ID=@ucc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ucc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ucc_ID;

			return MelnoLia.Utility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersCenterConfig model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersCenterConfig(");
			// ucc_ID is left out of the insert so the database assigns it. The appended select
			// @@IDENTITY then returns that value in the same batch.
			strSql.Append("ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ucc_Template,@ucc_Home_Permission,@ucc_Views_Count,@ucc_Home_Size,@ucc_Tiwen,@ucc_HuiDa,@ucc_Uid,@ucc_AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ucc_Template", SqlDbType.VarChar,4000),
					new SqlParameter("@ucc_Home_Permission", SqlDbType.Int,4),
					new SqlParameter("@ucc_Views_Count", SqlDbType.Int,4),
					new SqlParameter("@ucc_Home_Size", SqlDbType.Int,4),
					new SqlParameter("@ucc_Tiwen", SqlDbType.VarChar,4000),
					new SqlParameter("@ucc_HuiDa", SqlDbType.VarChar,4000),
					new SqlParameter("@ucc_Uid", SqlDbType.Int,4),
					new SqlParameter("@ucc_AddTime", SqlDbType.DateTime)};
			// Values bind by array position, so index 0 must stay the parameter for ucc_Template,
			// and so on. A new column needs a parameter and an assignment in the same slot.
			parameters[0].Value = model.ucc_Template;
			parameters[1].Value = model.ucc_Home_Permission;
			parameters[2].Value = model.ucc_Views_Count;
			parameters[3].Value = model.ucc_Home_Size;
			parameters[4].Value = model.ucc_Tiwen;
			parameters[5].Value = model.ucc_HuiDa;
			parameters[6].Value = model.ucc_Uid;
			parameters[7].Value = model.ucc_AddTime;

			object obj = MelnoLia.Utility.DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a decimal-typed object, so Convert.ToInt32 is used
				// rather than a cast.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersCenterConfig model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column is overwritten from the model, including ucc_Uid and ucc_AddTime. To
			// change one field, load the row with GetModel first and update that model.
			strSql.Append("update dorbefen_UsersCenterConfig set ");
			strSql.Append("ucc_Template=@ucc_Template,");
			strSql.Append("ucc_Home_Permission=@ucc_Home_Permission,");
			strSql.Append("ucc_Views_Count=@ucc_Views_Count,");
			strSql.Append("ucc_Home_Size=@ucc_Home_Size,");
			strSql.Append("ucc_Tiwen=@ucc_Tiwen,");
			strSql.Append("ucc_HuiDa=@ucc_HuiDa,");
			strSql.Append("ucc_Uid=@ucc_Uid,");
			strSql.Append("ucc_AddTime=@ucc_AddTime");
			strSql.Append(" where ucc_ID=@ucc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ucc_Template", SqlDbType.VarChar,4000),
					new SqlParameter("@ucc_Home_Permission", SqlDbType.Int,4),
					new SqlParameter("@ucc_Views_Count", SqlDbType.Int,4),
					new SqlParameter("@ucc_Home_Size", SqlDbType.Int,4),
					new SqlParameter("@ucc_Tiwen", SqlDbType.VarChar,4000),
					new SqlParameter("@ucc_HuiDa", SqlDbType.VarChar,4000),
					new SqlParameter("@ucc_Uid", SqlDbType.Int,4),
					new SqlParameter("@ucc_AddTime", SqlDbType.DateTime),
					new SqlParameter("@ucc_ID", SqlDbType.Int,4)};
			parameters[0].Value = model.ucc_Template;
			parameters[1].Value = model.ucc_Home_Permission;
			parameters[2].Value = model.ucc_Views_Count;
			parameters[3].Value = model.ucc_Home_Size;
			parameters[4].Value = model.ucc_Tiwen;
			parameters[5].Value = model.ucc_HuiDa;
			parameters[6].Value = model.ucc_Uid;
			parameters[7].Value = model.ucc_AddTime;
			// The id sits last in the array because it only feeds the where clause, not the set
			// list.
			parameters[8].Value = model.ucc_ID;

			MelnoLia.Utility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ucc_ID)
		{			
			StringBuilder strSql=new StringBuilder();
			// The helper's affected-row count is not returned, so callers cannot tell whether a
			// row with this id existed.
			strSql.Append("delete dorbefen_UsersCenterConfig ");
			strSql.Append(" where ucc_ID=@ucc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ucc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ucc_ID;

			MelnoLia.Utility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersCenterConfig GetModel(int ucc_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ucc_ID,ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime from dorbefen_UsersCenterConfig ");
			strSql.Append(" where ucc_ID=@ucc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ucc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ucc_ID;

			// The model is created before the query but only returned when a row is found;
			// otherwise the method returns null.
			UsersCenter.Model.dorbefen_UsersCenterConfig model=new UsersCenter.Model.dorbefen_UsersCenterConfig();
			DataSet ds=MelnoLia.Utility.DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column converts to an empty string, so each nullable number or date is
				// parsed only when text is present and otherwise stays null. The text columns get
				// an empty string for NULL.
				if(ds.Tables[0].Rows[0]["ucc_ID"].ToString()!="")
				{
					model.ucc_ID=int.Parse(ds.Tables[0].Rows[0]["ucc_ID"].ToString());
				}
				model.ucc_Template=ds.Tables[0].Rows[0]["ucc_Template"].ToString();
				if(ds.Tables[0].Rows[0]["ucc_Home_Permission"].ToString()!="")
				{
					model.ucc_Home_Permission=int.Parse(ds.Tables[0].Rows[0]["ucc_Home_Permission"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ucc_Views_Count"].ToString()!="")
				{
					model.ucc_Views_Count=int.Parse(ds.Tables[0].Rows[0]["ucc_Views_Count"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ucc_Home_Size"].ToString()!="")
				{
					model.ucc_Home_Size=int.Parse(ds.Tables[0].Rows[0]["ucc_Home_Size"].ToString());
				}
				model.ucc_Tiwen=ds.Tables[0].Rows[0]["ucc_Tiwen"].ToString();
				model.ucc_HuiDa=ds.Tables[0].Rows[0]["ucc_HuiDa"].ToString();
				if(ds.Tables[0].Rows[0]["ucc_Uid"].ToString()!="")
				{
					model.ucc_Uid=int.Parse(ds.Tables[0].Rows[0]["ucc_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ucc_AddTime"].ToString()!="")
				{
					model.ucc_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ucc_AddTime"].ToString());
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
			strSql.Append("select ucc_ID,ucc_Template,ucc_Home_Permission,ucc_Views_Count,ucc_Home_Size,ucc_Tiwen,ucc_HuiDa,ucc_Uid,ucc_AddTime ");
			strSql.Append(" FROM dorbefen_UsersCenterConfig ");
			// strWhere is appended as raw SQL after where, so it must be a complete condition such
			// as "ucc_Uid=3". It must not be null, because Trim is called on it. A blank or
			// whitespace-only string returns all rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MelnoLia.Utility.DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
