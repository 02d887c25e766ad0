/*
 * Reads and writes rows of the dorbefen_Tag table, holding a name, a count, a numeric user-style
 * field, a text field and an add time, as MelnoLia.Model.dorbefen_Tag objects. Every method builds
 * its SQL, binds named, typed parameters and delegates execution to static DbHelperSQL calls, so
 * no state passes between calls. Add returns the database-assigned tag_ID that the other methods
 * take as their key. tag_AddTime is read by GetModel and GetList but is written by neither Add nor
 * Update.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Tag
	/// </summary>
	public class dorbefen_Tag
	{
		public dorbefen_Tag()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据的时候获得ID自增长的最大值暨最新一条数据的ID+1
		/// </summary>
		public int GetMaxId()
		{
			// Asks the helper about the tag_ID column of dorbefen_Tag. Add does not depend on
			// this, because it reads its key from @@IDENTITY.
			return DbHelperSQL.GetMaxID("tag_ID", "dorbefen_Tag"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int tag_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The count of rows matching tag_ID is what DbHelperSQL.Exists receives to decide the
			// bool.
			strSql.Append("select count(1) from dorbefen_Tag");
			strSql.Append(" where tag_ID=@tag_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tag_ID", SqlDbType.Int,4)			};
			parameters[0].Value = tag_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Tag model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Tag(");
			// Only these four columns are inserted; tag_ID and tag_AddTime are not given values
			// here.
			strSql.Append("tag_Name,tag_Count,tag_Uid,tag_Ato)");
			strSql.Append(" values (");
			strSql.Append("@tag_Name,@tag_Count,@tag_Uid,@tag_Ato)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@tag_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@tag_Count", SqlDbType.Int,4),
					new SqlParameter("@tag_Uid", SqlDbType.Int,4),
					new SqlParameter("@tag_Ato", SqlDbType.VarChar,4000)};
			parameters[0].Value = model.tag_Name;
			parameters[1].Value = model.tag_Count;
			parameters[2].Value = model.tag_Uid;
			// tag_Count and tag_Uid are ints, so the model's values go through unchanged,
			// including 0.
			parameters[3].Value = model.tag_Ato;

			// The batch ends with select @@IDENTITY, so obj is the new key as a numeric, narrowed
			// by Convert.ToInt32.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				// A null result yields 1 rather than a generated ID.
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
		public void Update(MelnoLia.Model.dorbefen_Tag model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Tag set ");
			strSql.Append("tag_Name=@tag_Name,");
			strSql.Append("tag_Count=@tag_Count,");
			strSql.Append("tag_Uid=@tag_Uid,");
			strSql.Append("tag_Ato=@tag_Ato");
			// tag_AddTime is not updated, so the value already stored stays as it is.
			strSql.Append(" where tag_ID=@tag_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tag_ID", SqlDbType.Int,4),
					new SqlParameter("@tag_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@tag_Count", SqlDbType.Int,4),
					new SqlParameter("@tag_Uid", SqlDbType.Int,4),
					new SqlParameter("@tag_Ato", SqlDbType.VarChar,4000)};
			// Index 0 binds @tag_ID, which the SQL uses only in the WHERE clause; the remaining
			// four fill the SET list by name.
			parameters[0].Value = model.tag_ID;
			parameters[1].Value = model.tag_Name;
			parameters[2].Value = model.tag_Count;
			parameters[3].Value = model.tag_Uid;
			parameters[4].Value = model.tag_Ato;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int tag_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_Tag ");
			strSql.Append(" where tag_ID=@tag_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tag_ID", SqlDbType.Int,4)			};
			parameters[0].Value = tag_ID;

			// Removes at most the one row with this key; an unknown ID affects no rows.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Tag GetModel(int tag_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// tag_AddTime is selected here although Add never writes it, so it holds whatever the
			// table already has for that row.
			strSql.Append("select  top 1 tag_ID,tag_Name,tag_Count,tag_Uid,tag_Ato,tag_AddTime from dorbefen_Tag ");
			strSql.Append(" where tag_ID=@tag_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tag_ID", SqlDbType.Int,4)			};
			parameters[0].Value = tag_ID;

			MelnoLia.Model.dorbefen_Tag model=new MelnoLia.Model.dorbefen_Tag();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An empty result returns null instead of a default-filled model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Each non-text field is parsed only when its string form is non-empty, which is
				// how a DBNull value is skipped. For example, a NULL tag_Count leaves
				// model.tag_Count at its default.
				if(ds.Tables[0].Rows[0]["tag_ID"].ToString()!="")
				{
					model.tag_ID=int.Parse(ds.Tables[0].Rows[0]["tag_ID"].ToString());
				}
				// Name and tag_Ato are taken as strings, with NULL read as "".
				model.tag_Name=ds.Tables[0].Rows[0]["tag_Name"].ToString();
				if(ds.Tables[0].Rows[0]["tag_Count"].ToString()!="")
				{
					model.tag_Count=int.Parse(ds.Tables[0].Rows[0]["tag_Count"].ToString());
				}
				if(ds.Tables[0].Rows[0]["tag_Uid"].ToString()!="")
				{
					model.tag_Uid=int.Parse(ds.Tables[0].Rows[0]["tag_Uid"].ToString());
				}
				model.tag_Ato=ds.Tables[0].Rows[0]["tag_Ato"].ToString();
				if(ds.Tables[0].Rows[0]["tag_AddTime"].ToString()!="")
				{
					model.tag_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["tag_AddTime"].ToString());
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
			strSql.Append("select tag_ID,tag_Name,tag_Count,tag_Uid,tag_Ato,tag_AddTime ");
			strSql.Append(" FROM dorbefen_Tag ");
			// A blank strWhere lists all tags, and a null one throws at Trim. Any other text is
			// placed after " where " as written, e.g. "tag_Uid=3" gives " where tag_Uid=3".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
