/*
 * Maps rows of the dorbefen_Photo table to and from MelnoLia.Model.dorbefen_Photo objects by
 * building one SQL statement per method and handing it to DbHelperSQL to run. No state is kept
 * between calls, so the methods may be called in any order. Add and Update copy model properties
 * into typed SqlParameters, GetModel copies a single row back into a new model, and GetList
 * returns the raw DataSet for a filter the caller writes. Exists, Delete and GetModel key on p_ID,
 * while DeleteByPcid works on p_pc_ID. GetCustomClassIdById reads from dorbefen_Video, not from
 * this table.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Photo
	/// </summary>
	public class dorbefen_Photo
	{
		public dorbefen_Photo()
		{}
		#region  BasicMethod

         /// <summary>
		/// 根据ID获取分类ID
		/// </summary>
		public string GetCustomClassIdById(int id)
		{
			StringBuilder strSql = new StringBuilder();
			// The int id is concatenated straight into the text, so for id 7 the statement ends in
			// v_ID=7 and selects CustomClassId from that dorbefen_Video row.
			strSql.Append("select CustomClassId from dorbefen_Video where v_ID=" + id);
			DataSet ds =  DbHelperSQL.Query(strSql.ToString());
			string CustomClassId = string.Empty;
			// With no matching row the method returns string.Empty, and a DBNull cell also becomes
			// an empty string through ToString, so callers cannot tell the two apart.
			if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				CustomClassId = ds.Tables[0].Rows[0][0].ToString();
			}
			return CustomClassId;
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Passes the key column and table name to DbHelperSQL.GetMaxID, which produces the result.
		return DbHelperSQL.GetMaxID("p_ID", "dorbefen_Photo"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int p_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) counts the rows with this p_ID, and DbHelperSQL.Exists receives the
			// statement and parameter to turn that into the boolean.
			strSql.Append("select count(1) from dorbefen_Photo");
			strSql.Append(" where p_ID=@p_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@p_ID", SqlDbType.Int,4)			};
			parameters[0].Value = p_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_Photo model)
		{
			StringBuilder strSql=new StringBuilder();
            // p_ID is left out of the column list, so the database assigns it and the select
            // appended below reads it back.
            strSql.Append("insert into dorbefen_Photo(");
			strSql.Append("p_Title,p_Con,p_Min,p_Max,p_pc_ID,p_Tax,p_KeyWords,p_Description,p_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@p_Title,@p_Con,@p_Min,@p_Max,@p_pc_ID,@p_Tax,@p_KeyWords,@p_Description,@p_AddTime)");
			// Running the insert and this select in one batch lets @@IDENTITY report the last
			// identity value produced in the same session, which is the new p_ID unless a trigger
			// inserted elsewhere.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@p_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Min", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Max", SqlDbType.VarChar,4000),
					new SqlParameter("@p_pc_ID", SqlDbType.Int,4),
					new SqlParameter("@p_Tax", SqlDbType.Int,4),
					new SqlParameter("@p_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@p_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.p_Title;
			parameters[1].Value = model.p_Con;
			parameters[2].Value = model.p_Min;
			parameters[3].Value = model.p_Max;
			parameters[4].Value = model.p_pc_ID;
			parameters[5].Value = model.p_Tax;
			parameters[6].Value = model.p_KeyWords;
			parameters[7].Value = model.p_Description;
			parameters[8].Value = model.p_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value, so Convert.ToInt32 narrows it to the
				// int key, for example 42m becomes 42.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Photo model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column is overwritten from the model, so a caller changing one field should
			// load the full model first, for example with GetModel, or the other columns take
			// whatever the model holds.
			strSql.Append("update dorbefen_Photo set ");
			strSql.Append("p_Title=@p_Title,");
			strSql.Append("p_Con=@p_Con,");
			strSql.Append("p_Min=@p_Min,");
			strSql.Append("p_Max=@p_Max,");
			strSql.Append("p_pc_ID=@p_pc_ID,");
			strSql.Append("p_Tax=@p_Tax,");
			strSql.Append("p_KeyWords=@p_KeyWords,");
			strSql.Append("p_Description=@p_Description,");
			strSql.Append("p_AddTime=@p_AddTime");
			strSql.Append(" where p_ID=@p_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@p_ID", SqlDbType.Int,4),
					new SqlParameter("@p_Title", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Min", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Max", SqlDbType.VarChar,4000),
					new SqlParameter("@p_pc_ID", SqlDbType.Int,4),
					new SqlParameter("@p_Tax", SqlDbType.Int,4),
					new SqlParameter("@p_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@p_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@p_AddTime", SqlDbType.DateTime)};
			// p_ID is first in the array but last in the SQL; SqlClient binds by parameter name,
			// so the array order only has to match these index assignments.
			parameters[0].Value = model.p_ID;
			parameters[1].Value = model.p_Title;
			parameters[2].Value = model.p_Con;
			parameters[3].Value = model.p_Min;
			parameters[4].Value = model.p_Max;
			parameters[5].Value = model.p_pc_ID;
			parameters[6].Value = model.p_Tax;
			parameters[7].Value = model.p_KeyWords;
			parameters[8].Value = model.p_Description;
			parameters[9].Value = model.p_AddTime;

			// Any value ExecuteSql returns is discarded, so a p_ID with no row gives the caller no
			// signal.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int p_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Photo ");
			strSql.Append(" where p_ID=@p_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@p_ID", SqlDbType.Int,4)			};
			parameters[0].Value = p_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void DeleteByPcid(int pc_id)
		{

			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete dorbefen_Photo ");
			// Removes every photo whose p_pc_ID equals pc_id, whether that is none, one or many
			// rows.
			strSql.Append(" where p_pc_id=@p_pc_id ");
			SqlParameter[] parameters = {
					new SqlParameter("@p_pc_id", SqlDbType.Int,4)};
			parameters[0].Value = pc_id;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Photo GetModel(int p_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 p_ID,p_Title,p_Con,p_Min,p_Max,p_pc_ID,p_Tax,p_KeyWords,p_Description,p_AddTime from dorbefen_Photo ");
			strSql.Append(" where p_ID=@p_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@p_ID", SqlDbType.Int,4)			};
			parameters[0].Value = p_ID;

			MelnoLia.Model.dorbefen_Photo model=new MelnoLia.Model.dorbefen_Photo();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only Tables[0] is read; with no row the method returns null rather than the empty
			// model created above.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull cell turns into an empty string through ToString, so these checks skip
				// parsing and leave the model's default for that property, while string columns
				// simply receive the empty string.
				if(ds.Tables[0].Rows[0]["p_ID"].ToString()!="")
				{
					model.p_ID=int.Parse(ds.Tables[0].Rows[0]["p_ID"].ToString());
				}
				model.p_Title=ds.Tables[0].Rows[0]["p_Title"].ToString();
				model.p_Con=ds.Tables[0].Rows[0]["p_Con"].ToString();
				model.p_Min=ds.Tables[0].Rows[0]["p_Min"].ToString();
				model.p_Max=ds.Tables[0].Rows[0]["p_Max"].ToString();
				if(ds.Tables[0].Rows[0]["p_pc_ID"].ToString()!="")
				{
					model.p_pc_ID=int.Parse(ds.Tables[0].Rows[0]["p_pc_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["p_Tax"].ToString()!="")
				{
					model.p_Tax=int.Parse(ds.Tables[0].Rows[0]["p_Tax"].ToString());
				}
				model.p_KeyWords=ds.Tables[0].Rows[0]["p_KeyWords"].ToString();
				model.p_Description=ds.Tables[0].Rows[0]["p_Description"].ToString();
				if(ds.Tables[0].Rows[0]["p_AddTime"].ToString()!="")
				{
					// The date makes a round trip through its string form, so DateTime.Parse reads
					// it with the same current culture that ToString wrote it in.
					model.p_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["p_AddTime"].ToString());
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
			strSql.Append("select p_ID,p_Title,p_Con,p_Min,p_Max,p_pc_ID,p_Tax,p_KeyWords,p_Description,p_AddTime ");
			strSql.Append(" FROM dorbefen_Photo ");
			// strWhere is appended verbatim after " where ", so it must be a complete SQL
			// condition such as "p_pc_ID=3"; an empty or whitespace string returns every row, and
			// a null string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
