/*
 * Maps rows of the dorbefen_FriLink table to and from MelnoLia.Model.dorbefen_FriLink objects,
 * keeping no state between calls. Every method assembles SQL text, binds SqlParameters where the
 * values come from arguments or a model, and lets a DbHelperSQL method execute it. fri_ID is the
 * key: Add returns the value the database generated, and the single-row methods use it in their
 * where clause. GetList returns a DataSet filtered by a caller-written condition.
 */
using System;
using System.Data.SqlClient;
using MelnoLia.Utility;
using System.Data;
using System.Text;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_FriLink
	/// </summary>
	public class dorbefen_FriLink
	{
		public dorbefen_FriLink()
		{}
		/// <summary>
		/// Forwards the key column and table name to DbHelperSQL.GetMaxID; the result is returned
		/// as given.
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("fri_ID", "dorbefen_FriLink"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int fri_ID)
		{
			// Builds a count over the rows with this fri_ID and lets DbHelperSQL.Exists decide the
			// bool from it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_FriLink");
			strSql.Append(" where fri_ID=@fri_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fri_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fri_ID;
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FriLink model)
		{
			// fri_ID is not in the column list, so the table assigns it, and select @@IDENTITY
			// reads back that assigned value in the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_FriLink(");
			strSql.Append("fri_Url,fri_SiteName,fri_Images,fri_UnLock,fri_Sort,fri_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@fri_Url,@fri_SiteName,@fri_Images,@fri_UnLock,@fri_Sort,@fri_AddTime)");
			strSql.Append(";select @@IDENTITY");
            // Four text columns are bound as VarChar with a declared size of 4000, which sets how
            // much of each string is sent; fri_UnLock is one of them, not an Int.
            SqlParameter[] parameters = {
					new SqlParameter("@fri_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_SiteName", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_Images", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_UnLock", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_Sort", SqlDbType.Int,4),
					new SqlParameter("@fri_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.fri_Url;
			parameters[1].Value = model.fri_SiteName;
			parameters[2].Value = model.fri_Images;
			parameters[3].Value = model.fri_UnLock;
			parameters[4].Value = model.fri_Sort;
			parameters[5].Value = model.fri_AddTime;

			// If GetSingle gives null this method returns 0, whereas a returned identity such as
			// 12 passes through Convert.ToInt32 as 12.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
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
		public void Update(MelnoLia.Model.dorbefen_FriLink model)
		{
			// Writes all six non-key columns from the model in one statement; there is no partial
			// update, so unset model fields overwrite stored values with defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_FriLink set ");
			strSql.Append("fri_Url=@fri_Url,");
			strSql.Append("fri_SiteName=@fri_SiteName,");
			strSql.Append("fri_Images=@fri_Images,");
			strSql.Append("fri_UnLock=@fri_UnLock,");
			strSql.Append("fri_Sort=@fri_Sort,");
			strSql.Append("fri_AddTime=@fri_AddTime");
			strSql.Append(" where fri_ID=@fri_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fri_ID", SqlDbType.Int,4),
					new SqlParameter("@fri_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_SiteName", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_Images", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_UnLock", SqlDbType.VarChar,4000),
					new SqlParameter("@fri_Sort", SqlDbType.Int,4),
					new SqlParameter("@fri_AddTime", SqlDbType.DateTime)};
			// Index 0 holds the key even though @fri_ID is last in the SQL; parameters bind by
			// name, so only the index of each Value must match the array.
			parameters[0].Value = model.fri_ID;
			parameters[1].Value = model.fri_Url;
			parameters[2].Value = model.fri_SiteName;
			parameters[3].Value = model.fri_Images;
			parameters[4].Value = model.fri_UnLock;
			parameters[5].Value = model.fri_Sort;
			parameters[6].Value = model.fri_AddTime;

			// The affected-row count is not returned, so updating a missing fri_ID reports
			// nothing.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fri_ID)
		{
			
			// Deletes by key only; a fri_ID with no matching row leaves the table as it was, and
			// the method returns no status.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_FriLink ");
			strSql.Append(" where fri_ID=@fri_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fri_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fri_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FriLink GetModel(int fri_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 fri_ID,fri_Url,fri_SiteName,fri_Images,fri_UnLock,fri_Sort,fri_AddTime from dorbefen_FriLink ");
			strSql.Append(" where fri_ID=@fri_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fri_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fri_ID;

			// When the query finds no row, this model is discarded and null is returned instead.
			MelnoLia.Model.dorbefen_FriLink model=new MelnoLia.Model.dorbefen_FriLink();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Empty text means a DBNull column, since DBNull.ToString gives an empty string;
				// those columns keep the model's default rather than being parsed.
				if(ds.Tables[0].Rows[0]["fri_ID"].ToString()!="")
				{
					model.fri_ID=int.Parse(ds.Tables[0].Rows[0]["fri_ID"].ToString());
				}
				// Text columns are copied through ToString without a check, so a NULL value
				// becomes an empty string instead of null.
				model.fri_Url=ds.Tables[0].Rows[0]["fri_Url"].ToString();
				model.fri_SiteName=ds.Tables[0].Rows[0]["fri_SiteName"].ToString();
				model.fri_Images=ds.Tables[0].Rows[0]["fri_Images"].ToString();
				model.fri_UnLock=ds.Tables[0].Rows[0]["fri_UnLock"].ToString();
				if(ds.Tables[0].Rows[0]["fri_Sort"].ToString()!="")
				{
					model.fri_Sort=int.Parse(ds.Tables[0].Rows[0]["fri_Sort"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fri_AddTime"].ToString()!="")
				{
					// The date goes through text and back, so DateTime.Parse must read the current
					// culture's ToString format.
					model.fri_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["fri_AddTime"].ToString());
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
			// strWhere is pasted after where as raw SQL with no parameters, e.g. "fri_Sort>0"
			// yields ... where fri_Sort>0; whitespace alone gives every row, and null throws at
			// Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select fri_ID,fri_Url,fri_SiteName,fri_Images,fri_UnLock,fri_Sort,fri_AddTime ");
			strSql.Append(" FROM dorbefen_FriLink ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
	}
}
