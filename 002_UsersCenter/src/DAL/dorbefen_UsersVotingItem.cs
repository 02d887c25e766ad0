/*
 * Data access for the dorbefen_UsersVotingItem table, whose rows hold an item text, a choose
 * count, a uvi_Uv_Id link and a time. Every method writes its SQL into a StringBuilder, binds
 * values through SqlParameter where it has any, and runs it through the DbHelperSQL helper. Add
 * reads back the generated uvi_ID, GetModel returns a filled model or null, and GetList returns an
 * unmapped DataSet whose optional filter text comes from the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace UsersCenter.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersVotingItem
	/// </summary>
	public class dorbefen_UsersVotingItem
	{
		public dorbefen_UsersVotingItem()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Hands the key column name and table name to the helper, which does the lookup.
            return DbHelperSQL.GetMaxID("uvi_ID", "dorbefen_UsersVotingItem"); 
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int uvi_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given id, and the helper's Exists turns that count into the
			// result.
			strSql.Append("select count(1) from dorbefen_UsersVotingItem");
			strSql.Append(" where uvi_ID=@uvi_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uvi_ID", SqlDbType.Int,4)			};
			parameters[0].Value =uvi_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersVotingItem model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersVotingItem(");
			// uvi_ID is not inserted because it is generated by the database. The four names here
			// must stay in the same order as the parameters below.
			strSql.Append("uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@uvi_Item,@uvi_Choose,@uvi_Uv_Id,@uvi_AddTime)");
			// The appended select returns the new identity value in the same round trip.
			strSql.Append(";select @@IDENTITY");
			// uvi_Item is bound as VarChar of length 4000, and the other three columns as Int and
			// DateTime.
			SqlParameter[] parameters = {
					new SqlParameter("@uvi_Item", SqlDbType.VarChar,4000),
					new SqlParameter("@uvi_Choose", SqlDbType.Int,4),
					new SqlParameter("@uvi_Uv_Id", SqlDbType.Int,4),
					new SqlParameter("@uvi_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.uvi_Item;
			parameters[1].Value = model.uvi_Choose;
			parameters[2].Value = model.uvi_Uv_Id;
			parameters[3].Value = model.uvi_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null scalar gives 1 instead of an id. Otherwise the returned identity is converted
			// to int.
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
		public void Update(UsersCenter.Model.dorbefen_UsersVotingItem model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_UsersVotingItem set ");
			strSql.Append("uvi_Item=@uvi_Item,");
			strSql.Append("uvi_Choose=@uvi_Choose,");
			strSql.Append("uvi_Uv_Id=@uvi_Uv_Id,");
			strSql.Append("uvi_AddTime=@uvi_AddTime");
			strSql.Append(" where uvi_ID=@uvi_ID ");
			// The key comes first as index 0 for the where clause. Indexes 1 to 4 line up with the
			// four set assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@uvi_ID", SqlDbType.Int,4),
					new SqlParameter("@uvi_Item", SqlDbType.VarChar,4000),
					new SqlParameter("@uvi_Choose", SqlDbType.Int,4),
					new SqlParameter("@uvi_Uv_Id", SqlDbType.Int,4),
					new SqlParameter("@uvi_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.uvi_ID;
			parameters[1].Value = model.uvi_Item;
			parameters[2].Value = model.uvi_Choose;
			parameters[3].Value = model.uvi_Uv_Id;
			parameters[4].Value = model.uvi_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int uvi_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Deletes by key only. An id with no row affects nothing and raises no error here.
			strSql.Append("delete dorbefen_UsersVotingItem ");
			strSql.Append(" where uvi_ID=@uvi_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uvi_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uvi_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersVotingItem GetModel(int uvi_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at one row, so only Rows[0] is ever read below.
			strSql.Append("select  top 1 uvi_ID,uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime from dorbefen_UsersVotingItem ");
			strSql.Append(" where uvi_ID=@uvi_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uvi_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uvi_ID;

			// The model is built up front, but null is returned instead when the query finds no
			// row.
			UsersCenter.Model.dorbefen_UsersVotingItem model=new UsersCenter.Model.dorbefen_UsersVotingItem();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Numeric and date columns are filled only when their text is not empty, which is
				// how NULLs show up after ToString. Otherwise they keep their defaults.
				if(ds.Tables[0].Rows[0]["uvi_ID"].ToString()!="")
				{
					model.uvi_ID=int.Parse(ds.Tables[0].Rows[0]["uvi_ID"].ToString());
				}
				// uvi_Item is copied without the empty check, so a NULL item becomes an empty
				// string.
				model.uvi_Item=ds.Tables[0].Rows[0]["uvi_Item"].ToString();
				if(ds.Tables[0].Rows[0]["uvi_Choose"].ToString()!="")
				{
					model.uvi_Choose=int.Parse(ds.Tables[0].Rows[0]["uvi_Choose"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uvi_Uv_Id"].ToString()!="")
				{
					model.uvi_Uv_Id=int.Parse(ds.Tables[0].Rows[0]["uvi_Uv_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uvi_AddTime"].ToString()!="")
				{
					model.uvi_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["uvi_AddTime"].ToString());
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
			strSql.Append("select uvi_ID,uvi_Item,uvi_Choose,uvi_Uv_Id,uvi_AddTime ");
			strSql.Append(" FROM dorbefen_UsersVotingItem ");
			// Trim means whitespace-only filters are treated as none. For example, "uvi_Uv_Id=2"
			// is added as " where uvi_Uv_Id=2", and a null argument throws.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The query runs with no parameters, because any filter values are already inside the
			// SQL text.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
