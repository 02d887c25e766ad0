/*
 * Reads and writes rows of the dorbefen_Ask_Key table as MelnoLia.Model.dorbefen_Ask_Key objects,
 * with one method per operation and no state kept between calls. Each method builds its SQL in a
 * StringBuilder, binds typed SqlParameters and hands both to a DbHelperSQL call, which runs the
 * statement. Rows are picked by ask_Key_ID: Add lets the database assign it and returns it, and
 * Exists, Update, Delete and GetModel take it as their key. GetList is the one method that takes
 * caller SQL text instead of parameters.
 */
using System;
using System.Data.SqlClient;
using MelnoLia.Utility;
using System.Data;
using System.Text;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Ask_Key
	/// </summary>
	public class dorbefen_Ask_Key
	{
		public dorbefen_Ask_Key()
		{}
		/// <summary>
		/// Passes the key column and table name to DbHelperSQL.GetMaxID and returns its result
		/// unchanged; no SQL is built here.
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("ask_Key_ID", "dorbefen_Ask_Key"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ask_Key_ID)
		{
			// Counts the rows holding the given key; the count query and its parameter go to
			// DbHelperSQL.Exists, which turns them into the returned bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_Ask_Key");
			strSql.Append(" where ask_Key_ID=@ask_Key_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Key_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Key_ID;
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Ask_Key model)
		{
			// The insert names seven columns and leaves out ask_Key_ID, so the table fills the
			// key; the trailing select @@IDENTITY returns the identity value the insert produced
			// in this session.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Ask_Key(");
			strSql.Append("ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme)");
			strSql.Append(" values (");
			strSql.Append("@ask_Key_Con,@ask_Key_Top_Id,@ask_Key_Author,@ask_Key_State,@ask_Key_Ar,@ask_Key_Cip,@ask_Key_AddiTme)");
			strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ask_Key_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Key_Top_Id", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Key_State", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Ar", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Cip", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Key_AddiTme", SqlDbType.DateTime)};
			// Values are set by array index, so each index must match its parameter's position in
			// the array above, not its place in the SQL text.
			parameters[0].Value = model.ask_Key_Con;
			parameters[1].Value = model.ask_Key_Top_Id;
			parameters[2].Value = model.ask_Key_Author;
			parameters[3].Value = model.ask_Key_State;
			parameters[4].Value = model.ask_Key_Ar;
			parameters[5].Value = model.ask_Key_Cip;
			parameters[6].Value = model.ask_Key_AddiTme;

			// @@IDENTITY comes back as a numeric value that Convert.ToInt32 turns into an int,
			// e.g. a numeric 57 becomes 57.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
            // When GetSingle yields null the method returns 1, and by value alone a caller cannot
            // tell this apart from a new row whose key is 1.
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
		public void Update(MelnoLia.Model.dorbefen_Ask_Key model)
		{
			// Every column except the key is overwritten from the model, so a field the caller
			// left at its default is written as that default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Ask_Key set ");
			strSql.Append("ask_Key_Con=@ask_Key_Con,");
			strSql.Append("ask_Key_Top_Id=@ask_Key_Top_Id,");
			strSql.Append("ask_Key_Author=@ask_Key_Author,");
			strSql.Append("ask_Key_State=@ask_Key_State,");
			strSql.Append("ask_Key_Ar=@ask_Key_Ar,");
			strSql.Append("ask_Key_Cip=@ask_Key_Cip,");
			strSql.Append("ask_Key_AddiTme=@ask_Key_AddiTme");
			strSql.Append(" where ask_Key_ID=@ask_Key_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Key_ID", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Key_Top_Id", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Author", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Key_State", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Ar", SqlDbType.Int,4),
					new SqlParameter("@ask_Key_Cip", SqlDbType.VarChar,4000),
					new SqlParameter("@ask_Key_AddiTme", SqlDbType.DateTime)};
			// ask_Key_ID comes first in the array but last in the SQL; SqlClient binds parameters
			// by name, so only each Value assignment's index has to match the array.
			parameters[0].Value = model.ask_Key_ID;
			parameters[1].Value = model.ask_Key_Con;
			parameters[2].Value = model.ask_Key_Top_Id;
			parameters[3].Value = model.ask_Key_Author;
			parameters[4].Value = model.ask_Key_State;
			parameters[5].Value = model.ask_Key_Ar;
			parameters[6].Value = model.ask_Key_Cip;
			parameters[7].Value = model.ask_Key_AddiTme;

			// No affected-row count is returned, so nothing here tells the caller when no row had
			// the given key.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ask_Key_ID)
		{
			
			// Removes the rows whose ask_Key_ID equals the argument; when none match, the table is
			// unchanged and nothing is reported.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Ask_Key ");
			strSql.Append(" where ask_Key_ID=@ask_Key_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Key_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Key_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Key GetModel(int ask_Key_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ask_Key_ID,ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme from dorbefen_Ask_Key ");
			strSql.Append(" where ask_Key_ID=@ask_Key_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ask_Key_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ask_Key_ID;

			// The model is created before the query runs but is returned only when a row comes
			// back; otherwise the caller gets null.
			MelnoLia.Model.dorbefen_Ask_Key model=new MelnoLia.Model.dorbefen_Ask_Key();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString is an empty string, so each
				// check skips NULL columns and leaves the model's default value in place.
				if(ds.Tables[0].Rows[0]["ask_Key_ID"].ToString()!="")
				{
					model.ask_Key_ID=int.Parse(ds.Tables[0].Rows[0]["ask_Key_ID"].ToString());
				}
				model.ask_Key_Con=ds.Tables[0].Rows[0]["ask_Key_Con"].ToString();
				if(ds.Tables[0].Rows[0]["ask_Key_Top_Id"].ToString()!="")
				{
					model.ask_Key_Top_Id=int.Parse(ds.Tables[0].Rows[0]["ask_Key_Top_Id"].ToString());
				}
				model.ask_Key_Author=ds.Tables[0].Rows[0]["ask_Key_Author"].ToString();
				if(ds.Tables[0].Rows[0]["ask_Key_State"].ToString()!="")
				{
					model.ask_Key_State=int.Parse(ds.Tables[0].Rows[0]["ask_Key_State"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ask_Key_Ar"].ToString()!="")
				{
					model.ask_Key_Ar=int.Parse(ds.Tables[0].Rows[0]["ask_Key_Ar"].ToString());
				}
				model.ask_Key_Cip=ds.Tables[0].Rows[0]["ask_Key_Cip"].ToString();
				if(ds.Tables[0].Rows[0]["ask_Key_AddiTme"].ToString()!="")
				{
					// The date is rebuilt from the column's text, so DateTime.Parse relies on the
					// current culture reading back the format that ToString produced.
					model.ask_Key_AddiTme=DateTime.Parse(ds.Tables[0].Rows[0]["ask_Key_AddiTme"].ToString());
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
			// strWhere is appended as raw SQL after the word where, so it must be a complete
			// condition: "ask_Key_State=1" yields ... where ask_Key_State=1. A blank string
			// returns every row, and a null one throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ask_Key_ID,ask_Key_Con,ask_Key_Top_Id,ask_Key_Author,ask_Key_State,ask_Key_Ar,ask_Key_Cip,ask_Key_AddiTme ");
			strSql.Append(" FROM dorbefen_Ask_Key ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This query has no parameters, so any values in the condition travel inside strWhere.
			return DbHelperSQL.Query(strSql.ToString());
		}
	}
}
