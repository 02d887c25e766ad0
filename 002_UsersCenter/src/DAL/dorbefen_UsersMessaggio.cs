/*
 * Reads and writes rows of the dorbefen_UsersMessaggio table for the Model class of the same name.
 * Each method builds its SQL in a StringBuilder and passes it to DbHelperSQL along with typed
 * SqlParameter arrays. Add, Update and GetModel map the same six data columns between model
 * properties and parameters or row cells, keyed by the identity column m_ID. The class holds no
 * state, so its methods can be called in any order, and each one runs a single statement.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace UsersCenter.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersMessaggio
	/// </summary>
	public class dorbefen_UsersMessaggio
	{
		public dorbefen_UsersMessaggio()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("m_ID", "dorbefen_UsersMessaggio"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int m_ID)
		{
			// The query yields a single count for the given id, which is handed to
			// DbHelperSQL.Exists with the bound parameter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_UsersMessaggio");
			strSql.Append(" where m_ID=@m_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@m_ID", SqlDbType.Int,4)			};
			parameters[0].Value = m_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersMessaggio model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersMessaggio(");
			strSql.Append("m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@m_Title,@m_Con,@m_Send_Uid,@m_Post_Uid,@m_State,@m_AddTime)");
			// Appending select @@IDENTITY in the same batch makes the batch's result the identity
			// value the insert just generated, so the caller gets the new m_ID without a second
			// round trip.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@m_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@m_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@m_Send_Uid", SqlDbType.Int,4),
					new SqlParameter("@m_Post_Uid", SqlDbType.Int,4),
					new SqlParameter("@m_State", SqlDbType.Int,4),
					new SqlParameter("@m_AddTime", SqlDbType.DateTime)};
			// Each index matches the declaration order above, so a new column needs a declaration
			// and an assignment at the same position.
			parameters[0].Value = model.m_Title;
			parameters[1].Value = model.m_Con;
			parameters[2].Value = model.m_Send_Uid;
			parameters[3].Value = model.m_Post_Uid;
			parameters[4].Value = model.m_State;
			parameters[5].Value = model.m_AddTime;

			// SQL Server types @@IDENTITY as numeric, so Convert.ToInt32 rather than a direct cast
			// turns the scalar into an int.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// When no value comes back, the method returns 1 instead of an id.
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
		public void Update(UsersCenter.Model.dorbefen_UsersMessaggio model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_UsersMessaggio set ");
			strSql.Append("m_Title=@m_Title,");
			strSql.Append("m_Con=@m_Con,");
			strSql.Append("m_Send_Uid=@m_Send_Uid,");
			strSql.Append("m_Post_Uid=@m_Post_Uid,");
			strSql.Append("m_State=@m_State,");
			strSql.Append("m_AddTime=@m_AddTime");
			strSql.Append(" where m_ID=@m_ID ");
			// @m_ID is declared first here although it appears last in the SQL text; SqlClient
			// binds parameters by name, so only the indices in the Value assignments below must
			// agree with this array.
			SqlParameter[] parameters = {
					new SqlParameter("@m_ID", SqlDbType.Int,4),
					new SqlParameter("@m_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@m_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@m_Send_Uid", SqlDbType.Int,4),
					new SqlParameter("@m_Post_Uid", SqlDbType.Int,4),
					new SqlParameter("@m_State", SqlDbType.Int,4),
					new SqlParameter("@m_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.m_ID;
			parameters[1].Value = model.m_Title;
			parameters[2].Value = model.m_Con;
			parameters[3].Value = model.m_Send_Uid;
			parameters[4].Value = model.m_Post_Uid;
			parameters[5].Value = model.m_State;
			parameters[6].Value = model.m_AddTime;

			// Nothing is returned, so the caller cannot tell from this method whether any row
			// matched the id.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int m_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// An id with no matching row simply affects nothing.
			strSql.Append("delete dorbefen_UsersMessaggio ");
			strSql.Append(" where m_ID=@m_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@m_ID", SqlDbType.Int,4)			};
			parameters[0].Value = m_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersMessaggio GetModel(int m_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 m_ID,m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime from dorbefen_UsersMessaggio ");
			strSql.Append(" where m_ID=@m_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@m_ID", SqlDbType.Int,4)			};
			parameters[0].Value = m_ID;

			// The model is created before the query but is returned only when a row is found; with
			// no row the method returns null.
			UsersCenter.Model.dorbefen_UsersMessaggio model=new UsersCenter.Model.dorbefen_UsersMessaggio();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString on a DBNull cell gives an empty string, so each numeric and date column
				// is parsed only when non-empty, leaving the nullable property null for a NULL
				// column; m_Title and m_Con instead receive an empty string for NULL.
				if(ds.Tables[0].Rows[0]["m_ID"].ToString()!="")
				{
					model.m_ID=int.Parse(ds.Tables[0].Rows[0]["m_ID"].ToString());
				}
				model.m_Title= ds.Tables[0].Rows[0]["m_Title"].ToString();
				model.m_Con= ds.Tables[0].Rows[0]["m_Con"].ToString();
				if(ds.Tables[0].Rows[0]["m_Send_Uid"].ToString()!="")
				{
					model.m_Send_Uid=int.Parse(ds.Tables[0].Rows[0]["m_Send_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["m_Post_Uid"].ToString()!="")
				{
					model.m_Post_Uid=int.Parse(ds.Tables[0].Rows[0]["m_Post_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["m_State"].ToString()!="")
				{
					model.m_State=int.Parse(ds.Tables[0].Rows[0]["m_State"].ToString());
				}
				if(ds.Tables[0].Rows[0]["m_AddTime"].ToString()!="")
				{
					// DateTime.Parse reads text that ToString produced under the current culture,
					// so this round trip relies on both calls using the same culture settings.
					model.m_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["m_AddTime"].ToString());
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
			strSql.Append("select m_ID,m_Title,m_Con,m_Send_Uid,m_Post_Uid,m_State,m_AddTime ");
			strSql.Append(" FROM dorbefen_UsersMessaggio ");
			// An empty or whitespace-only strWhere returns every row; otherwise the text is
			// appended as written after where, so "m_Post_Uid=5" produces select ... FROM
			// dorbefen_UsersMessaggio where m_Post_Uid=5.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod

	}
}
