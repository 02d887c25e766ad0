/*
 * Data access for friend records in the dorbefen_UsersFriend table. Each method builds SQL text in
 * a StringBuilder and runs it through DbHelperSQL. Exists, Add, Update, Delete and GetModel bind
 * their values as typed SqlParameters, while GetList splices the caller's filter into the query.
 * GetModel maps one row to a model; GetList returns the raw DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
using PelraVio.Model;
namespace PelraVio.DAL
{
	/// <summary>
	/// <荔 golor="LightYellow">数据访问类:dorbefen_UsersFriend</荔>
	/// </summary>
	public class dorbefen_UsersFriend
	{
		public dorbefen_UsersFriend()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("uf_ID", "dorbefen_UsersFriend"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int uf_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_UsersFriend");
			strSql.Append(" where uf_ID=@uf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uf_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uf_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(UsersCenter.Model.dorbefen_UsersFriend model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersFriend(");
			strSql.Append("uf_Friend_Uid,uf_Uid,uf_State,uf_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@uf_Friend_Uid,@uf_Uid,@uf_State,@uf_AddTime)");
			// The insert and select @@IDENTITY run as one batch through GetSingle, so the new
			// row's identity comes back from the same call as the insert.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@uf_Friend_Uid", SqlDbType.Int,4),
					new SqlParameter("@uf_Uid", SqlDbType.Int,4),
					new SqlParameter("@uf_State", SqlDbType.Int,4),
					new SqlParameter("@uf_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.uf_Friend_Uid;
			parameters[1].Value = model.uf_Uid;
			parameters[2].Value = model.uf_State;
			parameters[3].Value = model.uf_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null scalar is turned into 1 instead of an id.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// Convert.ToInt32 accepts the decimal value that @@IDENTITY comes back as.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersFriend model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_UsersFriend set ");
			strSql.Append("uf_Friend_Uid=@uf_Friend_Uid,");
			strSql.Append("uf_Uid=@uf_Uid,");
			strSql.Append("uf_State=@uf_State,");
			strSql.Append("uf_AddTime=@uf_AddTime");
			// Every column is overwritten, uf_AddTime included, so the model must carry all
			// current values, for example one read with GetModel and then changed.
			strSql.Append(" where uf_ID=@uf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uf_ID", SqlDbType.Int,4),
					new SqlParameter("@uf_Friend_Uid", SqlDbType.Int,4),
					new SqlParameter("@uf_Uid", SqlDbType.Int,4),
					new SqlParameter("@uf_State", SqlDbType.Int,4),
					new SqlParameter("@uf_AddTime", SqlDbType.DateTime)};
			// uf_ID is first in the array though last in the SQL; SqlClient matches parameters by
			// name, so the order does not have to follow the text.
			parameters[0].Value = model.uf_ID;
			parameters[1].Value = model.uf_Friend_Uid;
			parameters[2].Value = model.uf_Uid;
			parameters[3].Value = model.uf_State;
			parameters[4].Value = model.uf_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int uf_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_UsersFriend ");
			strSql.Append(" where uf_ID=@uf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uf_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uf_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersFriend GetModel(int uf_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 keeps at most one row even if the id were repeated.
			strSql.Append("select  top 1 uf_ID,uf_Friend_Uid,uf_Uid,uf_State,uf_AddTime from dorbefen_UsersFriend ");
			strSql.Append(" where uf_ID=@uf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@uf_ID", SqlDbType.Int,4)			};
			parameters[0].Value = uf_ID;

			UsersCenter.Model.dorbefen_UsersFriend model=new UsersCenter.Model.dorbefen_UsersFriend();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row returns null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Empty cells, as DBNull gives through ToString, are skipped and leave the model
				// defaults; other text is parsed and throws if it cannot be read.
				if(ds.Tables[0].Rows[0]["uf_ID"].ToString()!="")
				{
					model.uf_ID=int.Parse(ds.Tables[0].Rows[0]["uf_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uf_Friend_Uid"].ToString()!="")
				{
					model.uf_Friend_Uid=int.Parse(ds.Tables[0].Rows[0]["uf_Friend_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uf_Uid"].ToString()!="")
				{
					model.uf_Uid=int.Parse(ds.Tables[0].Rows[0]["uf_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uf_State"].ToString()!="")
				{
					model.uf_State=int.Parse(ds.Tables[0].Rows[0]["uf_State"].ToString());
				}
				if(ds.Tables[0].Rows[0]["uf_AddTime"].ToString()!="")
				{
					model.uf_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["uf_AddTime"].ToString());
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
			strSql.Append("select uf_ID,uf_Friend_Uid,uf_Uid,uf_State,uf_AddTime ");
			strSql.Append(" FROM dorbefen_UsersFriend ");
			// strWhere must not be null, since Trim would throw; blank text means no where clause,
			// otherwise it is appended as SQL as it stands, so "uf_Uid=5" gives "... FROM
			// dorbefen_UsersFriend  where uf_Uid=5".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
