/*
 * Data access for user log rows, following the same pattern as the other table classes: SQL text
 * built in a StringBuilder, values bound through positional parameters, and the statement run
 * through DbHelperSQL. Add inserts without ul_ID and reads back the generated identity, and Update
 * rewrites all five data columns for one id. GetModel and GetList read rows back for the business
 * layer, which also maps GetList output into models.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace UsersCenter.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersLog
	/// </summary>
	public class dorbefen_UsersLog
	{
		public dorbefen_UsersLog()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return MelnoLia.Utility.DbHelperSQL.GetMaxID("ul_ID", "dorbefen_UsersLog"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ul_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with this id and returns the helper's boolean for that count.
			strSql.Append("select count(1) from dorbefen_UsersLog");
			strSql.Append(" where ul_ID=@ul_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ul_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ul_ID;

			return MelnoLia.Utility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersLog model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersLog(");
			// ul_ID is omitted so the database numbers the row. The appended select @@IDENTITY
			// returns that number in the same batch.
			strSql.Append("ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ul_Uid,@ul_Con,@ul_Url,@ul_Type,@ul_AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ul_Uid", SqlDbType.Int,4),
					new SqlParameter("@ul_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ul_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@ul_Type", SqlDbType.VarChar,4000),
					new SqlParameter("@ul_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ul_Uid;
			parameters[1].Value = model.ul_Con;
			parameters[2].Value = model.ul_Url;
			parameters[3].Value = model.ul_Type;
			parameters[4].Value = model.ul_AddTime;

			object obj = MelnoLia.Utility.DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a decimal-typed object, hence Convert.ToInt32; a
				// decimal 42 becomes int 42.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersLog model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every data column is set from the model, so changing a single field needs a model
			// loaded with GetModel first.
			strSql.Append("update dorbefen_UsersLog set ");
			strSql.Append("ul_Uid=@ul_Uid,");
			strSql.Append("ul_Con=@ul_Con,");
			strSql.Append("ul_Url=@ul_Url,");
			strSql.Append("ul_Type=@ul_Type,");
			strSql.Append("ul_AddTime=@ul_AddTime");
			strSql.Append(" where ul_ID=@ul_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ul_Uid", SqlDbType.Int,4),
					new SqlParameter("@ul_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ul_Url", SqlDbType.VarChar,4000),
					new SqlParameter("@ul_Type", SqlDbType.VarChar,4000),
					new SqlParameter("@ul_AddTime", SqlDbType.DateTime),
					new SqlParameter("@ul_ID", SqlDbType.Int,4)};
			parameters[0].Value = model.ul_Uid;
			parameters[1].Value = model.ul_Con;
			parameters[2].Value = model.ul_Url;
			parameters[3].Value = model.ul_Type;
			parameters[4].Value = model.ul_AddTime;
			// The id binds last and is only used in the where clause.
			parameters[5].Value = model.ul_ID;

			MelnoLia.Utility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ul_ID)
		{			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_UsersLog ");
			strSql.Append(" where ul_ID=@ul_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ul_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ul_ID;

			MelnoLia.Utility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersLog GetModel(int ul_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ul_ID,ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime from dorbefen_UsersLog ");
			strSql.Append(" where ul_ID=@ul_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ul_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ul_ID;

			UsersCenter.Model.dorbefen_UsersLog model=new UsersCenter.Model.dorbefen_UsersLog();
			DataSet ds=MelnoLia.Utility.DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null rather than the empty model built
			// above, so callers must test for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// NULL columns read as empty strings. Numeric and date fields are parsed only when
				// text is present and otherwise stay null, while ul_Con, ul_Url and ul_Type get an
				// empty string.
				if(ds.Tables[0].Rows[0]["ul_ID"].ToString()!="")
				{
					model.ul_ID=int.Parse(ds.Tables[0].Rows[0]["ul_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ul_Uid"].ToString()!="")
				{
					model.ul_Uid=int.Parse(ds.Tables[0].Rows[0]["ul_Uid"].ToString());
				}
				model.ul_Con=ds.Tables[0].Rows[0]["ul_Con"].ToString();
				model.ul_Url=ds.Tables[0].Rows[0]["ul_Url"].ToString();
				model.ul_Type=ds.Tables[0].Rows[0]["ul_Type"].ToString();
				if(ds.Tables[0].Rows[0]["ul_AddTime"].ToString()!="")
				{
					model.ul_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ul_AddTime"].ToString());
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
			strSql.Append("select ul_ID,ul_Uid,ul_Con,ul_Url,ul_Type,ul_AddTime ");
			strSql.Append(" FROM dorbefen_UsersLog ");
			// strWhere is raw SQL appended after where and must not be null. Blank or
			// whitespace-only text selects every log row, which the business layer's GetAllList
			// relies on.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MelnoLia.Utility.DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
