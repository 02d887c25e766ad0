/*
 * Reads and writes dorbefen_Res rows, each holding a URL, a file name, a key table name, a key id
 * and an add time, by building SQL and running it through DbHelperSQL. Add and Update copy
 * MelnoLia.Model.dorbefen_Res properties into named SqlParameters, GetModel rebuilds one model
 * from the row with a given res_ID, and GetList returns a DataSet for a filter the caller writes.
 * The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Res
	/// </summary>
	public class dorbefen_Res
	{
		public dorbefen_Res()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Hands res_ID and the table name to DbHelperSQL.GetMaxID, which decides the value.
		return DbHelperSQL.GetMaxID("res_ID", "dorbefen_Res"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int res_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The count of rows with this res_ID goes through DbHelperSQL.Exists, which turns it
			// into the boolean.
			strSql.Append("select count(1) from dorbefen_Res");
			strSql.Append(" where res_ID=@res_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@res_ID", SqlDbType.Int,4)			};
			parameters[0].Value = res_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_Res model)
		{
			StringBuilder strSql=new StringBuilder();
            // res_ID is not inserted, so the database assigns it, and the trailing select
            // @@IDENTITY returns that new key within the same batch.
            strSql.Append("insert into dorbefen_Res(");
			strSql.Append("res_Url,res_FileName,res_Key_Table,res_Key_Id,res_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@res_Url,@res_FileName,@res_Key_Table,@res_Key_Id,@res_AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@res_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@res_FileName", SqlDbType.VarChar,4000),
					new SqlParameter("@res_Key_Table", SqlDbType.VarChar,4000),
					new SqlParameter("@res_Key_Id", SqlDbType.Int,4),
					new SqlParameter("@res_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.res_Url;
			parameters[1].Value = model.res_FileName;
			parameters[2].Value = model.res_Key_Table;
			parameters[3].Value = model.res_Key_Id;
			parameters[4].Value = model.res_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// The identity arrives as a numeric value, and Convert.ToInt32 narrows it to the
				// int key.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Res model)
		{
			StringBuilder strSql=new StringBuilder();
			// All five data columns are replaced, so a partly filled model blanks or resets the
			// columns it leaves unset.
			strSql.Append("update dorbefen_Res set ");
			strSql.Append("res_Url=@res_Url,");
			strSql.Append("res_FileName=@res_FileName,");
			strSql.Append("res_Key_Table=@res_Key_Table,");
			strSql.Append("res_Key_Id=@res_Key_Id,");
			strSql.Append("res_AddTime=@res_AddTime");
			strSql.Append(" where res_ID=@res_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@res_ID", SqlDbType.Int,4),
					new SqlParameter("@res_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@res_FileName", SqlDbType.VarChar,4000),
					new SqlParameter("@res_Key_Table", SqlDbType.VarChar,4000),
					new SqlParameter("@res_Key_Id", SqlDbType.Int,4),
					new SqlParameter("@res_AddTime", SqlDbType.DateTime)};
			// Parameters bind by name, so res_ID can sit first in the array although it appears
			// last in the statement.
			parameters[0].Value = model.res_ID;
			parameters[1].Value = model.res_Url;
			parameters[2].Value = model.res_FileName;
			parameters[3].Value = model.res_Key_Table;
			parameters[4].Value = model.res_Key_Id;
			parameters[5].Value = model.res_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int res_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Res ");
			strSql.Append(" where res_ID=@res_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@res_ID", SqlDbType.Int,4)			};
			parameters[0].Value = res_ID;

			// The result of ExecuteSql is ignored, so deleting a res_ID that has no row is silent.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Res GetModel(int res_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 res_ID,res_Url,res_FileName,res_Key_Table,res_Key_Id,res_AddTime from dorbefen_Res ");
			strSql.Append(" where res_ID=@res_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@res_ID", SqlDbType.Int,4)			};
			parameters[0].Value = res_ID;

			MelnoLia.Model.dorbefen_Res model=new MelnoLia.Model.dorbefen_Res();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row yields null, not the empty model created just above.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["res_ID"].ToString()!="")
				{
					model.res_ID=int.Parse(ds.Tables[0].Rows[0]["res_ID"].ToString());
				}
				model.res_Url=ds.Tables[0].Rows[0]["res_Url"].ToString();
				model.res_FileName=ds.Tables[0].Rows[0]["res_FileName"].ToString();
				model.res_Key_Table=ds.Tables[0].Rows[0]["res_Key_Table"].ToString();
				// DBNull converts to an empty string, so the int and date fields keep their model
				// defaults when their cells are null, while the three string fields receive the
				// empty string.
				if(ds.Tables[0].Rows[0]["res_Key_Id"].ToString()!="")
				{
					model.res_Key_Id=int.Parse(ds.Tables[0].Rows[0]["res_Key_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["res_AddTime"].ToString()!="")
				{
					model.res_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["res_AddTime"].ToString());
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
			strSql.Append("select res_ID,res_Url,res_FileName,res_Key_Table,res_Key_Id,res_AddTime ");
			strSql.Append(" FROM dorbefen_Res ");
			// The filter text is added after " where " exactly as given, for example
			// "res_Key_Table='x' and res_Key_Id=5"; a blank filter returns the whole table, and a
			// null one throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
