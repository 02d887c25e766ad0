/*
 * Stores and reads rows of the dorbefen_FromInit table through the static DbHelperSQL helper,
 * mapping each row to the MelnoLia.Model.dorbefen_FromInit entity with columns froi_ID, froi_Name,
 * froi_Fro_Id, froi_Val and froi_AddTime. Each method builds its own SQL text and parameter array,
 * so the class keeps no state and calls can come in any order. Add returns the new key, which
 * GetModel, Update, Exists and Delete then take. GetList returns a DataSet filtered by
 * caller-supplied condition text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_FromInit
	/// </summary>
	public class dorbefen_FromInit
	{
		public dorbefen_FromInit()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Asks DbHelperSQL for a value based on the froi_ID column of this table; the result comes
		// straight from that helper.
		return DbHelperSQL.GetMaxID("froi_ID", "dorbefen_FromInit"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int froi_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) counts matching rows; turning that count into true or false is left to
			// DbHelperSQL.Exists.
			strSql.Append("select count(1) from dorbefen_FromInit");
			strSql.Append(" where froi_ID=@froi_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@froi_ID", SqlDbType.Int,4)			};
			parameters[0].Value = froi_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FromInit model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_FromInit(");
			strSql.Append("froi_Name,froi_Fro_Id,froi_Val,froi_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@froi_Name,@froi_Fro_Id,@froi_Val,@froi_AddTime)");
			// Running select @@IDENTITY in the same batch returns the identity value the insert
			// just generated, so the caller gets the new froi_ID from a single round trip.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@froi_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@froi_Fro_Id", SqlDbType.Int,4),
					new SqlParameter("@froi_Val", SqlDbType.VarChar,4000),
					new SqlParameter("@froi_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.froi_Name;
			parameters[1].Value = model.froi_Fro_Id;
			parameters[2].Value = model.froi_Val;
			parameters[3].Value = model.froi_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// If GetSingle gives back null, Add returns 0. Otherwise the scalar, which SQL Server
			// reports as a decimal, is converted to int.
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
		public void Update(MelnoLia.Model.dorbefen_FromInit model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_FromInit set ");
			strSql.Append("froi_Name=@froi_Name,");
			strSql.Append("froi_Fro_Id=@froi_Fro_Id,");
			strSql.Append("froi_Val=@froi_Val,");
			strSql.Append("froi_AddTime=@froi_AddTime");
			strSql.Append(" where froi_ID=@froi_ID ");
			// SqlParameter binds by name, so @froi_ID can come first in the array even though it
			// appears last in the SQL. The Value assignments below must follow the array's index
			// order.
			SqlParameter[] parameters = {
					new SqlParameter("@froi_ID", SqlDbType.Int,4),
					new SqlParameter("@froi_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@froi_Fro_Id", SqlDbType.Int,4),
					new SqlParameter("@froi_Val", SqlDbType.VarChar,4000),
					new SqlParameter("@froi_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.froi_ID;
			parameters[1].Value = model.froi_Name;
			parameters[2].Value = model.froi_Fro_Id;
			parameters[3].Value = model.froi_Val;
			parameters[4].Value = model.froi_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int froi_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without FROM. The parameterised key limits the statement to one
			// froi_ID.
			strSql.Append("delete dorbefen_FromInit ");
			strSql.Append(" where froi_ID=@froi_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@froi_ID", SqlDbType.Int,4)			};
			parameters[0].Value = froi_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FromInit GetModel(int froi_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 froi_ID,froi_Name,froi_Fro_Id,froi_Val,froi_AddTime from dorbefen_FromInit ");
			strSql.Append(" where froi_ID=@froi_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@froi_ID", SqlDbType.Int,4)			};
			parameters[0].Value = froi_ID;

			// The entity is built before the query runs but is returned only when a row comes
			// back; with no match the method returns null.
			MelnoLia.Model.dorbefen_FromInit model=new MelnoLia.Model.dorbefen_FromInit();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString() is "". The guard then skips
				// parsing and leaves the property at its default, so a NULL froi_ID stays 0.
				if(ds.Tables[0].Rows[0]["froi_ID"].ToString()!="")
				{
					model.froi_ID=int.Parse(ds.Tables[0].Rows[0]["froi_ID"].ToString());
				}
				// String columns are copied without a guard, so a NULL froi_Name becomes "" rather
				// than null.
				model.froi_Name=ds.Tables[0].Rows[0]["froi_Name"].ToString();
				if(ds.Tables[0].Rows[0]["froi_Fro_Id"].ToString()!="")
				{
					model.froi_Fro_Id=int.Parse(ds.Tables[0].Rows[0]["froi_Fro_Id"].ToString());
				}
				model.froi_Val=ds.Tables[0].Rows[0]["froi_Val"].ToString();
				if(ds.Tables[0].Rows[0]["froi_AddTime"].ToString()!="")
				{
					model.froi_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["froi_AddTime"].ToString());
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
			strSql.Append("select froi_ID,froi_Name,froi_Fro_Id,froi_Val,froi_AddTime ");
			strSql.Append(" FROM dorbefen_FromInit ");
			// A blank or whitespace strWhere selects every row. The text is appended verbatim
			// after " where ", so "froi_Fro_Id=3" produces ... FROM dorbefen_FromInit  where
			// froi_Fro_Id=3. A null strWhere throws on Trim().
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
