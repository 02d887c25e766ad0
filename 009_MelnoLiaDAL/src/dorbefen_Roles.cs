/*
 * Stores and reads dorbefen_Roles rows, each with a name and a timestamp, as
 * MelnoLia.Model.dorbefen_Roles objects. Each method sends one statement through DbHelperSQL. Add
 * returns the database-generated r_ID, which Exists, Update, Delete and GetModel use to find a
 * single row. GetList returns the rows matching a condition the caller writes. The class keeps no
 * state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
using MelnoLia.Model;
namespace MelnoLia.DAL 
{
	/// <summary>
	/// 数据访问类:dorbefen_Roles
	/// </summary>
	public class dorbefen_Roles
	{
	    public dorbefen_Roles()
		{}
		#region  BasicMethod



		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("r_ID", "dorbefen_Roles"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int r_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) gives the number of rows with this r_ID, and that number is handed to
			// DbHelperSQL.Exists.
			strSql.Append("select count(1) from dorbefen_Roles");
			strSql.Append(" where r_ID=@r_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@r_ID", SqlDbType.Int,4)			};
			parameters[0].Value = r_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Roles model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Roles(");
			// r_ID is omitted so that the database assigns it, and the select @@IDENTITY below
			// reads that value back.
			strSql.Append("r_Name,r_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@r_Name,@r_AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@r_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@r_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.r_Name;
			parameters[1].Value = model.r_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// When GetSingle yields null, Add returns 0 instead of a role id.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// @@IDENTITY is a decimal, so Convert.ToInt32 turns 8 into 8 and throws
				// OverflowException past int range.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Roles model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Roles set ");
			strSql.Append("r_Name=@r_Name,");
			strSql.Append("r_AddTime=@r_AddTime");
			strSql.Append(" where r_ID=@r_ID ");
			// Parameters match by name, so @r_ID can sit first in the array while it comes last in
			// the SQL; the indexed assignments follow the array.
			SqlParameter[] parameters = {
					new SqlParameter("@r_ID", SqlDbType.Int,4),
					new SqlParameter("@r_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@r_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.r_ID;
			parameters[1].Value = model.r_Name;
			parameters[2].Value = model.r_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int r_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL allows delete without FROM; only the row with this r_ID is removed.
			strSql.Append("delete dorbefen_Roles ");
			strSql.Append(" where r_ID=@r_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@r_ID", SqlDbType.Int,4)			};
			parameters[0].Value = r_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Roles GetModel(int r_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 r_ID,r_Name,r_AddTime from dorbefen_Roles ");
			strSql.Append(" where r_ID=@r_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@r_ID", SqlDbType.Int,4)			};
			parameters[0].Value = r_ID;

			MelnoLia.Model.dorbefen_Roles model=new MelnoLia.Model.dorbefen_Roles();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No row means a null return, even though a model was already created.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column becomes DBNull, whose ToString is "", so the guard leaves the
				// default in place rather than letting int.Parse throw.
				if(ds.Tables[0].Rows[0]["r_ID"].ToString()!="")
				{
					model.r_ID=int.Parse(ds.Tables[0].Rows[0]["r_ID"].ToString());
				}
				// r_Name is copied without a check, so a NULL name arrives as an empty string and
				// cannot be told apart from an empty name.
				model.r_Name=ds.Tables[0].Rows[0]["r_Name"].ToString();
				if(ds.Tables[0].Rows[0]["r_AddTime"].ToString()!="")
				{
					// The date is converted to text and parsed back, so both steps use the current
					// culture.
					model.r_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["r_AddTime"].ToString());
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
			strSql.Append("select r_ID,r_Name,r_AddTime ");
			strSql.Append(" FROM dorbefen_Roles ");
			// An empty or whitespace strWhere lists every role; null throws at Trim.
			if(strWhere.Trim()!="")
			{
				// The condition is added verbatim as SQL text, for example "r_Name = 'x'", and the
				// query runs without parameters.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
 

		#endregion  BasicMethod
	}
}
