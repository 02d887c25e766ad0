/*
 * Provides insert, update, delete, lookup and listing for the dorbefen_RolesAdminInfo table,
 * converting between its rows and the MelnoLia.Model.dorbefen_RolesAdminInfo entity. Each row
 * links ra_Adm_Id to ra_R_Id with an ra_AddTime stamp and is keyed by ra_ID. All SQL runs through
 * the static DbHelperSQL helper, and each call is self-contained.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_RolesAdminInfo
	/// </summary>
	public class dorbefen_RolesAdminInfo
	{
		public dorbefen_RolesAdminInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Passes the key column ra_ID and the table name to DbHelperSQL.GetMaxID, which computes
		// the value.
		return DbHelperSQL.GetMaxID("ra_ID", "dorbefen_RolesAdminInfo"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ra_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The query returns how many rows carry this ra_ID; DbHelperSQL.Exists maps that count
			// to a bool.
			strSql.Append("select count(1) from dorbefen_RolesAdminInfo");
			strSql.Append(" where ra_ID=@ra_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ra_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ra_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_RolesAdminInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_RolesAdminInfo(");
			strSql.Append("ra_Adm_Id,ra_R_Id,ra_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ra_Adm_Id,@ra_R_Id,@ra_AddTime)");
			// The appended select @@IDENTITY makes the batch return the ra_ID produced by this
			// insert, so no second query is needed.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ra_Adm_Id", SqlDbType.Int,4),
					new SqlParameter("@ra_R_Id", SqlDbType.Int,4),
					new SqlParameter("@ra_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ra_Adm_Id;
			parameters[1].Value = model.ra_R_Id;
			parameters[2].Value = model.ra_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null scalar yields 0, so callers can treat 0 as no key returned. Otherwise the
			// value is converted to int.
			if (obj == null)
			{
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
		public void Update(MelnoLia.Model.dorbefen_RolesAdminInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_RolesAdminInfo set ");
			strSql.Append("ra_Adm_Id=@ra_Adm_Id,");
			strSql.Append("ra_R_Id=@ra_R_Id,");
			strSql.Append("ra_AddTime=@ra_AddTime");
			strSql.Append(" where ra_ID=@ra_ID ");
			// Parameters are matched by name, so @ra_ID can be listed first while sitting at the
			// end of the SQL. Each parameters[n] assignment below relies on this array order.
			SqlParameter[] parameters = {
					new SqlParameter("@ra_ID", SqlDbType.Int,4),
					new SqlParameter("@ra_Adm_Id", SqlDbType.Int,4),
					new SqlParameter("@ra_R_Id", SqlDbType.Int,4),
					new SqlParameter("@ra_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ra_ID;
			parameters[1].Value = model.ra_Adm_Id;
			parameters[2].Value = model.ra_R_Id;
			parameters[3].Value = model.ra_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ra_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes at most the rows whose ra_ID equals the argument; an ID with no row changes
			// nothing.
			strSql.Append("delete dorbefen_RolesAdminInfo ");
			strSql.Append(" where ra_ID=@ra_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ra_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ra_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_RolesAdminInfo GetModel(int ra_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ra_ID,ra_Adm_Id,ra_R_Id,ra_AddTime from dorbefen_RolesAdminInfo ");
			strSql.Append(" where ra_ID=@ra_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ra_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ra_ID;

			// A fresh entity is filled only if the query finds a row; when no row is found, null
			// is returned and the empty entity is discarded.
			MelnoLia.Model.dorbefen_RolesAdminInfo model=new MelnoLia.Model.dorbefen_RolesAdminInfo();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() yields "", so each guard skips a NULL column and keeps the
				// entity default. For example, a NULL ra_R_Id leaves ra_R_Id at 0.
				if(ds.Tables[0].Rows[0]["ra_ID"].ToString()!="")
				{
					model.ra_ID=int.Parse(ds.Tables[0].Rows[0]["ra_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ra_Adm_Id"].ToString()!="")
				{
					model.ra_Adm_Id=int.Parse(ds.Tables[0].Rows[0]["ra_Adm_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ra_R_Id"].ToString()!="")
				{
					model.ra_R_Id=int.Parse(ds.Tables[0].Rows[0]["ra_R_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ra_AddTime"].ToString()!="")
				{
					// The date goes through text: the column value is formatted by ToString() and
					// read back with DateTime.Parse, both using the current culture.
					model.ra_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ra_AddTime"].ToString());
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
			strSql.Append("select ra_ID,ra_Adm_Id,ra_R_Id,ra_AddTime ");
			strSql.Append(" FROM dorbefen_RolesAdminInfo ");
			// An empty or all-space filter returns the whole table. Otherwise strWhere must be a
			// complete SQL condition, since it is pasted after " where " unchanged; for example,
			// "ra_Adm_Id=5" lists that administrator's rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
