/*
 * Reads and writes rows of dorbefen_PermissionCategories, each holding perc_ID, perc_Name and
 * perc_AddTime, through parameterized T-SQL run by DbHelperSQL. Add returns the identity of the
 * inserted row, and Update and Delete act on the row whose perc_ID matches. GetModel loads one row
 * into a new model or returns null, and GetList returns a DataSet filtered by raw SQL text from
 * the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_PermissionCategories
	/// </summary>
	public class dorbefen_PermissionCategories
	{
		public dorbefen_PermissionCategories()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
				
		public int GetMaxId()
		{
		// Returns whatever DbHelperSQL.GetMaxID reports for perc_ID in this table.
		return DbHelperSQL.GetMaxID("perc_ID", "dorbefen_PermissionCategories"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int perc_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_PermissionCategories");
			strSql.Append(" where perc_ID=@perc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@perc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = perc_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_PermissionCategories model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_PermissionCategories(");
			// perc_ID is left out so the database generates it; the trailing select @@IDENTITY
			// hands that value back.
			strSql.Append("perc_Name,perc_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@perc_Name,@perc_AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@perc_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@perc_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.perc_Name;
			parameters[1].Value = model.perc_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
			    // When no scalar comes back, this method returns 1, not the 0 that
			    // dorbefen_FieldFrom.Add returns in the same case.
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
		public void Update(MelnoLia.Model.dorbefen_PermissionCategories model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_PermissionCategories set ");
			strSql.Append("perc_Name=@perc_Name,");
			strSql.Append("perc_AddTime=@perc_AddTime");
			strSql.Append(" where perc_ID=@perc_ID ");
			// perc_ID sits at index 0, then perc_Name at 1 and perc_AddTime at 2; the assignments
			// below depend on this order.
			SqlParameter[] parameters = {
					new SqlParameter("@perc_ID", SqlDbType.Int,4),
					new SqlParameter("@perc_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@perc_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.perc_ID;
			parameters[1].Value = model.perc_Name;
			parameters[2].Value = model.perc_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int perc_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_PermissionCategories ");
			strSql.Append(" where perc_ID=@perc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@perc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = perc_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_PermissionCategories GetModel(int perc_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 perc_ID,perc_Name,perc_AddTime from dorbefen_PermissionCategories ");
			strSql.Append(" where perc_ID=@perc_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@perc_ID", SqlDbType.Int,4)			};
			parameters[0].Value = perc_ID;

			MelnoLia.Model.dorbefen_PermissionCategories model=new MelnoLia.Model.dorbefen_PermissionCategories();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["perc_ID"].ToString()!="")
				{
					model.perc_ID=int.Parse(ds.Tables[0].Rows[0]["perc_ID"].ToString());
				}
				// There is no empty-string check here: a NULL perc_Name becomes an empty string
				// through DBNull.ToString rather than staying null.
				model.perc_Name=ds.Tables[0].Rows[0]["perc_Name"].ToString();
				if(ds.Tables[0].Rows[0]["perc_AddTime"].ToString()!="")
				{
					model.perc_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["perc_AddTime"].ToString());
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
			strSql.Append("select perc_ID,perc_Name,perc_AddTime ");
			strSql.Append(" FROM dorbefen_PermissionCategories ");
			// A blank strWhere lists the whole table; any other text is inserted as-is after "
			// where ", and a null strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
