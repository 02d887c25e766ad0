/*
 * Maps rows of the dorbefen_Discuss table to and from MelnoLia.Model.dorbefen_Discuss objects
 * through the static DbHelperSQL helper. Each method builds its SQL in a StringBuilder, binds
 * values through named SqlParameter objects and makes a single helper call, so calls share no
 * state and need no particular order. Add leaves dis_ID out and returns the @@IDENTITY value,
 * which Exists, Update, Delete and GetModel then take as their row key. GetList returns every
 * column for the rows that match a condition the caller writes.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Model;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Discuss
	/// </summary>
	public class dorbefen_Discuss
	{
		/// <summary>
		/// The class keeps no fields, so an instance carries nothing from one call to the next.
		/// </summary>
		public dorbefen_Discuss()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The column and table names are passed as plain strings to DbHelperSQL.GetMaxID, and its
		// result is returned unchanged.
		return DbHelperSQL.GetMaxID("dis_ID", "dorbefen_Discuss"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int dis_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) yields the number of rows with this dis_ID, and DbHelperSQL.Exists turns
			// that query's answer into the returned bool.
			strSql.Append("select count(1) from dorbefen_Discuss");
			strSql.Append(" where dis_ID=@dis_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@dis_ID", SqlDbType.Int,4)			};
			parameters[0].Value = dis_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Discuss model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Discuss(");
			// dis_ID is not in the column list. The values list on the next append must name the
			// same seven parameters in the same order, because SQL pairs the two lists by
			// position.
			strSql.Append("dis_Con,dis_Nice_Name,dis_Uid,dis_ConTable,dis_Key_Id,dis_Aud,dis_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@dis_Con,@dis_Nice_Name,@dis_Uid,@dis_ConTable,@dis_Key_Id,@dis_Aud,@dis_AddTime)");
			// The second statement in the same batch selects @@IDENTITY, the last identity value
			// generated in this session, which GetSingle reads back as the new row's key.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@dis_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@dis_Nice_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@dis_Uid", SqlDbType.Int,4),
					new SqlParameter("@dis_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@dis_Key_Id", SqlDbType.Int,4),
					new SqlParameter("@dis_Aud", SqlDbType.Bit,1),
					new SqlParameter("@dis_AddTime", SqlDbType.DateTime)};
			// Values are set by array position, so each index must match the parameter declared at
			// that place above: 0 is dis_Con and 6 is dis_AddTime.
			parameters[0].Value = model.dis_Con;
			parameters[1].Value = model.dis_Nice_Name;
			parameters[2].Value = model.dis_Uid;
			parameters[3].Value = model.dis_ConTable;
			parameters[4].Value = model.dis_Key_Id;
			parameters[5].Value = model.dis_Aud;
			parameters[6].Value = model.dis_AddTime;

			// GetSingle hands back the identity as an object. For example, 42 converts to 42
			// below, and a null result makes the method return 1.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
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
		public void Update(MelnoLia.Model.dorbefen_Discuss model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Discuss set ");
			strSql.Append("dis_Con=@dis_Con,");
			strSql.Append("dis_Nice_Name=@dis_Nice_Name,");
			strSql.Append("dis_Uid=@dis_Uid,");
			strSql.Append("dis_ConTable=@dis_ConTable,");
			strSql.Append("dis_Key_Id=@dis_Key_Id,");
			strSql.Append("dis_Aud=@dis_Aud,");
			strSql.Append("dis_AddTime=@dis_AddTime");
			strSql.Append(" where dis_ID=@dis_ID ");
			// @dis_ID comes first in this array but last in the SQL. SqlClient binds by name, so
			// only the index assignments below have to follow this order.
			SqlParameter[] parameters = {
					new SqlParameter("@dis_ID", SqlDbType.Int,4),
					new SqlParameter("@dis_Con", SqlDbType.VarChar,4000),
					new SqlParameter("@dis_Nice_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@dis_Uid", SqlDbType.Int,4),
					new SqlParameter("@dis_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@dis_Key_Id", SqlDbType.Int,4),
					new SqlParameter("@dis_Aud", SqlDbType.Bit,1),
					new SqlParameter("@dis_AddTime", SqlDbType.DateTime)};
			// dis_ID takes slot 0, so every field sits one place later than in Add: dis_Con is 1
			// and dis_AddTime is 7.
			parameters[0].Value = model.dis_ID;
			parameters[1].Value = model.dis_Con;
			parameters[2].Value = model.dis_Nice_Name;
			parameters[3].Value = model.dis_Uid;
			parameters[4].Value = model.dis_ConTable;
			parameters[5].Value = model.dis_Key_Id;
			parameters[6].Value = model.dis_Aud;
			parameters[7].Value = model.dis_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int dis_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The statement targets only rows whose dis_ID equals the argument. The method returns
			// nothing, so callers cannot tell from it whether a row was removed.
			strSql.Append("delete dorbefen_Discuss ");
			strSql.Append(" where dis_ID=@dis_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@dis_ID", SqlDbType.Int,4)			};
			parameters[0].Value = dis_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Discuss GetModel(int dis_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 keeps the result to a single row even if the key matched more than one.
			strSql.Append("select  top 1 dis_ID,dis_Con,dis_Nice_Name,dis_Uid,dis_ConTable,dis_Key_Id,dis_Aud,dis_AddTime from dorbefen_Discuss ");
			strSql.Append(" where dis_ID=@dis_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@dis_ID", SqlDbType.Int,4)			};
			parameters[0].Value = dis_ID;

			// The model is built before the query but is returned only when a row comes back. With
			// zero rows the method returns null.
			MelnoLia.Model.dorbefen_Discuss model=new MelnoLia.Model.dorbefen_Discuss();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
																																				// DBNull.ToString() gives an empty string, so each
																																				// != "" check skips a NULL column and leaves the
																																				// model's default value in place.
																																				if(ds.Tables[0].Rows[0]["dis_ID"].ToString()!="")
				{
					model.dis_ID=int.Parse(ds.Tables[0].Rows[0]["dis_ID"].ToString());
				}
																																// String columns are copied without a check, so a
																																// NULL turns into an empty string rather than null.
																																model.dis_Con=ds.Tables[0].Rows[0]["dis_Con"].ToString();
																model.dis_Nice_Name=ds.Tables[0].Rows[0]["dis_Nice_Name"].ToString();
																if(ds.Tables[0].Rows[0]["dis_Uid"].ToString()!="")
				{
					model.dis_Uid=int.Parse(ds.Tables[0].Rows[0]["dis_Uid"].ToString());
				}
																model.dis_ConTable=ds.Tables[0].Rows[0]["dis_ConTable"].ToString();
																if(ds.Tables[0].Rows[0]["dis_Key_Id"].ToString()!="")
				{
					model.dis_Key_Id=int.Parse(ds.Tables[0].Rows[0]["dis_Key_Id"].ToString());
				}
																																if(ds.Tables[0].Rows[0]["dis_Aud"].ToString()!="")
				{
					// A bit column arrives as a Boolean whose text is "True", which matches after
					// ToLower, and "1" is accepted too. Any other non-empty text, such as "False",
					// sets false.
					if((ds.Tables[0].Rows[0]["dis_Aud"].ToString()=="1")||(ds.Tables[0].Rows[0]["dis_Aud"].ToString().ToLower()=="true"))
					{
						model.dis_Aud=true;
					}
					else
					{
						model.dis_Aud=false;
					}
				}
																																if(ds.Tables[0].Rows[0]["dis_AddTime"].ToString()!="")
				{
					// The date is parsed back from its string form, using the current culture both
					// ways.
					model.dis_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["dis_AddTime"].ToString());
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
			strSql.Append("select dis_ID,dis_Con,dis_Nice_Name,dis_Uid,dis_ConTable,dis_Key_Id,dis_Aud,dis_AddTime ");
			strSql.Append(" FROM dorbefen_Discuss ");
			// A whitespace-only strWhere counts as empty and returns every row; a null one throws
			// at Trim. Otherwise the text follows " where " verbatim, so it must be a complete SQL
			// condition such as dis_Key_Id=5 and dis_Aud=1.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
