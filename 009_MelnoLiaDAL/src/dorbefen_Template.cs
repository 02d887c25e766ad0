/*
 * Maps rows of the dorbefen_Template table, which hold three text columns, a type number and a
 * timestamp, to and from MelnoLia.Model.dorbefen_Template objects. Each method builds one SQL
 * statement for DbHelperSQL. Exists, Update, Delete and GetModel locate their row by tem_ID. Add
 * returns the identity generated for the new row, and GetList filters with caller-supplied SQL
 * text. The class holds no state.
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
	/// 数据访问类:dorbefen_Template
	/// </summary>
	public class dorbefen_Template
	{
	    public dorbefen_Template()
		{}
		#region  BasicMethod



		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("tem_ID", "dorbefen_Template"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int tem_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns how many rows carry this tem_ID, and that result is passed to
			// DbHelperSQL.Exists.
			strSql.Append("select count(1) from dorbefen_Template");
			strSql.Append(" where tem_ID=@tem_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tem_ID", SqlDbType.Int,4)			};
			parameters[0].Value = tem_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Template model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Template(");
			// tem_ID and tem_AddTime are left out, so an insert does not write them from the
			// model. Update also leaves tem_AddTime out, so in this class only GetModel and
			// GetList read it.
			strSql.Append("tem_Acon,tem_FilePath,tem_ConTable,tem_Type)");
			strSql.Append(" values (");
			strSql.Append("@tem_Acon,@tem_FilePath,@tem_ConTable,@tem_Type)");
			// The batch ends by selecting @@IDENTITY, so its single result is the new row's
			// identity.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@tem_Acon", SqlDbType.VarChar,4000),
					new SqlParameter("@tem_FilePath", SqlDbType.VarChar,4000),
					new SqlParameter("@tem_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@tem_Type", SqlDbType.Int,4)};
			parameters[0].Value = model.tem_Acon;
			parameters[1].Value = model.tem_FilePath;
			parameters[2].Value = model.tem_ConTable;
			parameters[3].Value = model.tem_Type;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// When GetSingle returns null, Add returns 1 rather than a template id.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// The identity comes back as a decimal; Convert.ToInt32 turns 5 into 5 and throws
				// OverflowException if the value exceeds int range.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Template model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Template set ");
			strSql.Append("tem_Acon=@tem_Acon,");
			strSql.Append("tem_FilePath=@tem_FilePath,");
			strSql.Append("tem_ConTable=@tem_ConTable,");
			strSql.Append("tem_Type=@tem_Type");
			strSql.Append(" where tem_ID=@tem_ID ");
			// Binding is by name, so @tem_ID is at index 0 though it comes last in the SQL; the
			// assignments below follow the array's indexes.
			SqlParameter[] parameters = {
					new SqlParameter("@tem_ID", SqlDbType.Int,4),
					new SqlParameter("@tem_Acon", SqlDbType.VarChar,4000),
					new SqlParameter("@tem_FilePath", SqlDbType.VarChar,4000),
					new SqlParameter("@tem_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@tem_Type", SqlDbType.Int,4)};
			parameters[0].Value = model.tem_ID;
			parameters[1].Value = model.tem_Acon;
			parameters[2].Value = model.tem_FilePath;
			parameters[3].Value = model.tem_ConTable;
			parameters[4].Value = model.tem_Type;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int tem_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL permits delete without FROM; only the matching tem_ID row is removed.
			strSql.Append("delete dorbefen_Template ");
			strSql.Append(" where tem_ID=@tem_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tem_ID", SqlDbType.Int,4)			};
			parameters[0].Value = tem_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Template GetModel(int tem_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 tem_ID,tem_Acon,tem_FilePath,tem_ConTable,tem_Type,tem_AddTime from dorbefen_Template ");
			strSql.Append(" where tem_ID=@tem_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tem_ID", SqlDbType.Int,4)			};
			parameters[0].Value = tem_ID;

			// The model is created before the query but returned only if a row comes back;
			// otherwise the result is null.
			MelnoLia.Model.dorbefen_Template model=new MelnoLia.Model.dorbefen_Template();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as DBNull, whose ToString is "", so the guard keeps the
				// default instead of letting int.Parse throw.
				if(ds.Tables[0].Rows[0]["tem_ID"].ToString()!="")
				{
					model.tem_ID=int.Parse(ds.Tables[0].Rows[0]["tem_ID"].ToString());
				}
				// The three text columns are copied without checks, so a NULL value becomes an
				// empty string.
				model.tem_Acon=ds.Tables[0].Rows[0]["tem_Acon"].ToString();
				model.tem_FilePath=ds.Tables[0].Rows[0]["tem_FilePath"].ToString();
				model.tem_ConTable=ds.Tables[0].Rows[0]["tem_ConTable"].ToString();
				if(ds.Tables[0].Rows[0]["tem_Type"].ToString()!="")
				{
					model.tem_Type=int.Parse(ds.Tables[0].Rows[0]["tem_Type"].ToString());
				}
				if(ds.Tables[0].Rows[0]["tem_AddTime"].ToString()!="")
				{
					// DateTime.Parse reads back the culture-formatted text that ToString produced,
					// so both steps use the current culture.
					model.tem_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["tem_AddTime"].ToString());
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
			strSql.Append("select tem_ID,tem_Acon,tem_FilePath,tem_ConTable,tem_Type,tem_AddTime ");
			strSql.Append(" FROM dorbefen_Template ");
			// An empty or whitespace strWhere returns every template; a null one throws
			// NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				// The condition is added as raw SQL text; for example "tem_Type = 2" gives "...
				// FROM dorbefen_Template  where tem_Type = 2".
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
 

		#endregion  BasicMethod
	}
}
