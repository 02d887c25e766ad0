/*
 * Stores and loads rows of the dorbefen_Permissions table through the static DbHelperSQL helper.
 * Each row holds a per_Name, a per_Sign, an integer per_Cid and an add time. Every method builds
 * one SQL statement with named parameters and issues a single helper call, so nothing is shared
 * between calls. Add returns the identity of the new row, and Exists, Update, Delete and GetModel
 * take that value as their per_ID key.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Model;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Permissions
	/// </summary>
	public class dorbefen_Permissions
	{
		/// <summary>
		/// The class has no fields, so instances carry no state between calls.
		/// </summary>
		public dorbefen_Permissions()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The result of DbHelperSQL.GetMaxID for the per_ID column of this table is returned
		// unchanged.
		return DbHelperSQL.GetMaxID("per_ID", "dorbefen_Permissions"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int per_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) gives the number of rows with this per_ID, which DbHelperSQL.Exists turns
			// into the returned bool.
			strSql.Append("select count(1) from dorbefen_Permissions");
			strSql.Append(" where per_ID=@per_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@per_ID", SqlDbType.Int,4)			};
			parameters[0].Value = per_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Permissions model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Permissions(");
			strSql.Append("per_Name,per_Sign,per_Cid,per_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@per_Name,@per_Sign,@per_Cid,@per_AddTime)");
			// @@IDENTITY, selected in the same batch, is the identity just generated by the insert
			// in this session.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@per_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@per_Sign", SqlDbType.VarChar,4000),
					new SqlParameter("@per_Cid", SqlDbType.Int,4),
					new SqlParameter("@per_AddTime", SqlDbType.DateTime)};
			// Indices follow the declaration order: 0 is per_Name and 3 is per_AddTime.
			parameters[0].Value = model.per_Name;
			parameters[1].Value = model.per_Sign;
			parameters[2].Value = model.per_Cid;
			parameters[3].Value = model.per_AddTime;

			// A null result returns 1. Otherwise the identity object is converted, so 17 comes
			// back as 17.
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
		public void Update(MelnoLia.Model.dorbefen_Permissions model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Permissions set ");
			strSql.Append("per_Name=@per_Name,");
			strSql.Append("per_Sign=@per_Sign,");
			strSql.Append("per_Cid=@per_Cid,");
			strSql.Append("per_AddTime=@per_AddTime");
			strSql.Append(" where per_ID=@per_ID ");
			// @per_ID leads the array but appears last in the SQL, which works because SqlClient
			// matches parameters by name.
			SqlParameter[] parameters = {
					new SqlParameter("@per_ID", SqlDbType.Int,4),
					new SqlParameter("@per_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@per_Sign", SqlDbType.VarChar,4000),
					new SqlParameter("@per_Cid", SqlDbType.Int,4),
					new SqlParameter("@per_AddTime", SqlDbType.DateTime)};
			// per_ID takes slot 0, shifting the rest one place from Add: per_Name is at 1 and
			// per_AddTime at 4.
			parameters[0].Value = model.per_ID;
			parameters[1].Value = model.per_Name;
			parameters[2].Value = model.per_Sign;
			parameters[3].Value = model.per_Cid;
			parameters[4].Value = model.per_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int per_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Only rows whose per_ID equals the argument are targeted, and no count is returned to
			// the caller.
			strSql.Append("delete dorbefen_Permissions ");
			strSql.Append(" where per_ID=@per_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@per_ID", SqlDbType.Int,4)			};
			parameters[0].Value = per_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Permissions GetModel(int per_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 per_ID,per_Name,per_Sign,per_Cid,per_AddTime from dorbefen_Permissions ");
			strSql.Append(" where per_ID=@per_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@per_ID", SqlDbType.Int,4)			};
			parameters[0].Value = per_ID;

			// The model is returned only when a row is found. With zero rows the method returns
			// null.
			MelnoLia.Model.dorbefen_Permissions model=new MelnoLia.Model.dorbefen_Permissions();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
																																				// DBNull.ToString() yields "", so NULL numeric and
																																				// date columns are skipped and keep their default
																																				// values.
																																				if(ds.Tables[0].Rows[0]["per_ID"].ToString()!="")
				{
					model.per_ID=int.Parse(ds.Tables[0].Rows[0]["per_ID"].ToString());
				}
																																// Text columns are copied directly, so a NULL
																																// per_Name or per_Sign arrives as an empty string.
																																model.per_Name=ds.Tables[0].Rows[0]["per_Name"].ToString();
																model.per_Sign=ds.Tables[0].Rows[0]["per_Sign"].ToString();
																if(ds.Tables[0].Rows[0]["per_Cid"].ToString()!="")
				{
					model.per_Cid=int.Parse(ds.Tables[0].Rows[0]["per_Cid"].ToString());
				}
																																// The stored date goes through its string form and
																																// back via DateTime.Parse, using the current
																																// culture.
																																if(ds.Tables[0].Rows[0]["per_AddTime"].ToString()!="")
				{
					model.per_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["per_AddTime"].ToString());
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
			strSql.Append("select per_ID,per_Name,per_Sign,per_Cid,per_AddTime ");
			strSql.Append(" FROM dorbefen_Permissions ");
			// A blank strWhere returns all rows, and a null one throws at Trim. Any other text
			// follows " where " verbatim, for example per_Cid=3.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
