/*
 * Reads and writes rows of the dorbefen_UsersMessage table: each method builds SQL in a
 * StringBuilder, binds its arguments through SqlParameter arrays and hands the command to
 * DbHelperSQL. Add and Update read fields of a UsersCenter.Model.dorbefen_UsersMessage, and
 * GetModel fills one back from a matching row. The instance holds no state, so calls can come in
 * any order.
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
	/// 数据访问类:dorbefen_UsersMessage
	/// </summary>
	public class dorbefen_UsersMessage
	{
		public dorbefen_UsersMessage()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID/调用方法：DbHelperSQL.GetMaxID(FieldName,TableName)
		/// </summary>
		public int GetMaxId()
		{
			return MelnoLia.Utility.DbHelperSQL.GetMaxID("ms_ID", "dorbefen_UsersMessage"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ms_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given key, and DbHelperSQL.Exists turns that count into the
			// result.
			strSql.Append("select count(1) from dorbefen_UsersMessage");
			strSql.Append(" where ms_ID=@ms_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ms_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ms_ID;

			return MelnoLia.Utility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersMessage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersMessage(");
			strSql.Append("ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ms_Con,@ms_Send_Uid,@ms_Post_Uid,@ms_AddTime)");
			// ms_ID is not inserted; the trailing select @@IDENTITY returns the identity value
			// this insert generated in the session, which Add returns as the new id.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ms_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ms_Send_Uid", SqlDbType.Int,4),
					new SqlParameter("@ms_Post_Uid", SqlDbType.Int,4),
					new SqlParameter("@ms_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ms_Con;
			parameters[1].Value = model.ms_Send_Uid;
			parameters[2].Value = model.ms_Post_Uid;
			parameters[3].Value = model.ms_AddTime;

			object obj = MelnoLia.Utility.DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY is numeric, so the value arrives as a decimal and Convert.ToInt32
				// narrows it, e.g. 57m becomes 57.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersMessage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_UsersMessage set ");
			strSql.Append("ms_Con=@ms_Con,");
			strSql.Append("ms_Send_Uid=@ms_Send_Uid,");
			strSql.Append("ms_Post_Uid=@ms_Post_Uid,");
			strSql.Append("ms_AddTime=@ms_AddTime");
			strSql.Append(" where ms_ID=@ms_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ms_ID", SqlDbType.Int,4),
					new SqlParameter("@ms_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ms_Send_Uid", SqlDbType.Int,4),
					new SqlParameter("@ms_Post_Uid", SqlDbType.Int,4),
					new SqlParameter("@ms_AddTime", SqlDbType.DateTime)};
			// Values are set by array index, so ms_ID sits at 0 though it comes last in the SQL;
			// parameters bind by name, so only the array order matters here.
			parameters[0].Value = model.ms_ID;
			parameters[1].Value = model.ms_Con;
			parameters[2].Value = model.ms_Send_Uid;
			parameters[3].Value = model.ms_Post_Uid;
			parameters[4].Value = model.ms_AddTime;

			// If no row has this ms_ID nothing changes, and the helper's result is discarded, so
			// the caller gets no sign of it.
			MelnoLia.Utility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ms_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_UsersMessage ");
			strSql.Append(" where ms_ID=@ms_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ms_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ms_ID;

			MelnoLia.Utility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersMessage GetModel(int ms_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ms_ID,ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime from dorbefen_UsersMessage ");
			strSql.Append(" where ms_ID=@ms_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ms_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ms_ID;

			// The model is created before the query but returned only when a row came back.
			UsersCenter.Model.dorbefen_UsersMessage model=new UsersCenter.Model.dorbefen_UsersMessage();
			DataSet ds=MelnoLia.Utility.DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as DBNull, whose ToString is "", so the parse is skipped and
				// the field keeps its default value.
				if(ds.Tables[0].Rows[0]["ms_ID"].ToString()!="")
				{
					model.ms_ID=int.Parse(ds.Tables[0].Rows[0]["ms_ID"].ToString());
				}
				// ms_Con has no such check, so NULL content becomes an empty string.
				model.ms_Con=ds.Tables[0].Rows[0]["ms_Con"].ToString();
				if(ds.Tables[0].Rows[0]["ms_Send_Uid"].ToString()!="")
				{
					model.ms_Send_Uid=int.Parse(ds.Tables[0].Rows[0]["ms_Send_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ms_Post_Uid"].ToString()!="")
				{
					model.ms_Post_Uid=int.Parse(ds.Tables[0].Rows[0]["ms_Post_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ms_AddTime"].ToString()!="")
				{
					// The date goes through ToString and DateTime.Parse, both under the current
					// culture, so the text round-trips within that culture.
					model.ms_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ms_AddTime"].ToString());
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
			strSql.Append("select ms_ID,ms_Con,ms_Send_Uid,ms_Post_Uid,ms_AddTime ");
			strSql.Append(" FROM dorbefen_UsersMessage ");
			// A blank or whitespace-only filter adds no where clause, so every row is returned.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MelnoLia.Utility.DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
