/*
 * Reads and writes rows of the dorbefen_ExtField table through the static DbHelperSQL helper. Each
 * row pairs an extf_Type_Name with fifteen text slots, extf_Name1 to extf_Name15, and a timestamp.
 * Every method assembles its own SQL and SqlParameter array and makes one helper call, so calls
 * share no state and may come in any order. Add and Update write all seventeen data columns at
 * once, GetModel rebuilds one model from the row keyed by extf_ID, and GetList returns the same
 * columns as a DataSet filtered by a caller-written condition.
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
	/// 数据访问类:dorbefen_ExtField
	/// </summary>
	public class dorbefen_ExtField
	{
		/// <summary>
		/// The class holds no fields, so each call is independent of the ones before it.
		/// </summary>
		public dorbefen_ExtField()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The key column and table names go to DbHelperSQL.GetMaxID as strings, and its result is
		// passed straight back.
		return DbHelperSQL.GetMaxID("extf_ID", "dorbefen_ExtField"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int extf_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The query counts rows carrying this extf_ID, and DbHelperSQL.Exists reduces that
			// count to the returned bool.
			strSql.Append("select count(1) from dorbefen_ExtField");
			strSql.Append(" where extf_ID=@extf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@extf_ID", SqlDbType.Int,4)			};
			parameters[0].Value = extf_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_ExtField model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_ExtField(");
			// Seventeen columns are listed and extf_ID is omitted. The values list on the
			// following append must name the matching parameters in exactly this order, since SQL
			// pairs the two lists by position.
			strSql.Append("extf_Type_Name,extf_Name1,extf_Name2,extf_Name3,extf_Name4,extf_Name5,extf_Name6,extf_Name7,extf_Name8,extf_Name9,extf_Name10,extf_Name11,extf_Name12,extf_Name13,extf_Name14,extf_Name15,extf_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@extf_Type_Name,@extf_Name1,@extf_Name2,@extf_Name3,@extf_Name4,@extf_Name5,@extf_Name6,@extf_Name7,@extf_Name8,@extf_Name9,@extf_Name10,@extf_Name11,@extf_Name12,@extf_Name13,@extf_Name14,@extf_Name15,@extf_AddTime)");
			// Selecting @@IDENTITY in the same batch returns the identity value just generated in
			// this session, and GetSingle picks it up as the result.
			strSql.Append(";select @@IDENTITY");
			// Every text parameter is declared as VarChar with size 4000, so the type name and all
			// fifteen name slots share one declared width.
			SqlParameter[] parameters = {
					new SqlParameter("@extf_Type_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name1", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name2", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name3", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name4", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name5", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name6", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name7", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name8", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name9", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name10", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name11", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name12", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name13", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name14", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name15", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_AddTime", SqlDbType.DateTime)};
			// Index 0 is the type name, so extf_NameN sits at index N (for example, extf_Name15 is
			// at 15), and extf_AddTime closes the array at 16.
			parameters[0].Value = model.extf_Type_Name;
			parameters[1].Value = model.extf_Name1;
			parameters[2].Value = model.extf_Name2;
			parameters[3].Value = model.extf_Name3;
			parameters[4].Value = model.extf_Name4;
			parameters[5].Value = model.extf_Name5;
			parameters[6].Value = model.extf_Name6;
			parameters[7].Value = model.extf_Name7;
			parameters[8].Value = model.extf_Name8;
			parameters[9].Value = model.extf_Name9;
			parameters[10].Value = model.extf_Name10;
			parameters[11].Value = model.extf_Name11;
			parameters[12].Value = model.extf_Name12;
			parameters[13].Value = model.extf_Name13;
			parameters[14].Value = model.extf_Name14;
			parameters[15].Value = model.extf_Name15;
			parameters[16].Value = model.extf_AddTime;

			// The identity arrives as an object and is converted with Convert.ToInt32. A null
			// result makes the method return 1 instead.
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
		public void Update(MelnoLia.Model.dorbefen_ExtField model)
		{
			StringBuilder strSql=new StringBuilder();
			// All seventeen data columns are assigned, so callers must pass a model holding every
			// column's intended value, not only the fields they changed.
			strSql.Append("update dorbefen_ExtField set ");
			strSql.Append("extf_Type_Name=@extf_Type_Name,");
			strSql.Append("extf_Name1=@extf_Name1,");
			strSql.Append("extf_Name2=@extf_Name2,");
			strSql.Append("extf_Name3=@extf_Name3,");
			strSql.Append("extf_Name4=@extf_Name4,");
			strSql.Append("extf_Name5=@extf_Name5,");
			strSql.Append("extf_Name6=@extf_Name6,");
			strSql.Append("extf_Name7=@extf_Name7,");
			strSql.Append("extf_Name8=@extf_Name8,");
			strSql.Append("extf_Name9=@extf_Name9,");
			strSql.Append("extf_Name10=@extf_Name10,");
			strSql.Append("extf_Name11=@extf_Name11,");
			strSql.Append("extf_Name12=@extf_Name12,");
			strSql.Append("extf_Name13=@extf_Name13,");
			strSql.Append("extf_Name14=@extf_Name14,");
			strSql.Append("extf_Name15=@extf_Name15,");
			strSql.Append("extf_AddTime=@extf_AddTime");
			// extf_ID only selects the row and is never assigned by this statement.
			strSql.Append(" where extf_ID=@extf_ID ");
			// Parameters bind by name, which lets @extf_ID lead this array even though it appears
			// last in the SQL text.
			SqlParameter[] parameters = {
					new SqlParameter("@extf_ID", SqlDbType.Int,4),
					new SqlParameter("@extf_Type_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name1", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name2", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name3", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name4", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name5", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name6", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name7", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name8", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name9", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name10", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name11", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name12", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name13", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name14", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_Name15", SqlDbType.VarChar,4000),
					new SqlParameter("@extf_AddTime", SqlDbType.DateTime)};
			// With extf_ID in slot 0, each later field is one place further on than in Add:
			// extf_NameN is at N+1, so extf_Name15 is at 16 and extf_AddTime at 17. Adding a
			// column means changing the SQL, the declarations and these indices together.
			parameters[0].Value = model.extf_ID;
			parameters[1].Value = model.extf_Type_Name;
			parameters[2].Value = model.extf_Name1;
			parameters[3].Value = model.extf_Name2;
			parameters[4].Value = model.extf_Name3;
			parameters[5].Value = model.extf_Name4;
			parameters[6].Value = model.extf_Name5;
			parameters[7].Value = model.extf_Name6;
			parameters[8].Value = model.extf_Name7;
			parameters[9].Value = model.extf_Name8;
			parameters[10].Value = model.extf_Name9;
			parameters[11].Value = model.extf_Name10;
			parameters[12].Value = model.extf_Name11;
			parameters[13].Value = model.extf_Name12;
			parameters[14].Value = model.extf_Name13;
			parameters[15].Value = model.extf_Name14;
			parameters[16].Value = model.extf_Name15;
			parameters[17].Value = model.extf_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int extf_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Only rows whose extf_ID equals the argument are targeted. Nothing is returned, so
			// the caller cannot see from this method whether a row was removed.
			strSql.Append("delete dorbefen_ExtField ");
			strSql.Append(" where extf_ID=@extf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@extf_ID", SqlDbType.Int,4)			};
			parameters[0].Value = extf_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_ExtField GetModel(int extf_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at one row even if the key matched several.
			strSql.Append("select  top 1 extf_ID,extf_Type_Name,extf_Name1,extf_Name2,extf_Name3,extf_Name4,extf_Name5,extf_Name6,extf_Name7,extf_Name8,extf_Name9,extf_Name10,extf_Name11,extf_Name12,extf_Name13,extf_Name14,extf_Name15,extf_AddTime from dorbefen_ExtField ");
			strSql.Append(" where extf_ID=@extf_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@extf_ID", SqlDbType.Int,4)			};
			parameters[0].Value = extf_ID;

			// The model is filled only when the query returns a row. With zero rows the method
			// discards it and returns null.
			MelnoLia.Model.dorbefen_ExtField model=new MelnoLia.Model.dorbefen_ExtField();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
																																				// A NULL column reads as "" through
																																				// DBNull.ToString(), so this check leaves extf_ID at
																																				// its default instead of letting int.Parse fail on
																																				// an empty string.
																																				if(ds.Tables[0].Rows[0]["extf_ID"].ToString()!="")
				{
					model.extf_ID=int.Parse(ds.Tables[0].Rows[0]["extf_ID"].ToString());
				}
																																// The sixteen text columns are copied without
																																// checks, so a NULL in any of them becomes an empty
																																// string on the model.
																																model.extf_Type_Name=ds.Tables[0].Rows[0]["extf_Type_Name"].ToString();
																model.extf_Name1=ds.Tables[0].Rows[0]["extf_Name1"].ToString();
																model.extf_Name2=ds.Tables[0].Rows[0]["extf_Name2"].ToString();
																model.extf_Name3=ds.Tables[0].Rows[0]["extf_Name3"].ToString();
																model.extf_Name4=ds.Tables[0].Rows[0]["extf_Name4"].ToString();
																model.extf_Name5=ds.Tables[0].Rows[0]["extf_Name5"].ToString();
																model.extf_Name6=ds.Tables[0].Rows[0]["extf_Name6"].ToString();
																model.extf_Name7=ds.Tables[0].Rows[0]["extf_Name7"].ToString();
																model.extf_Name8=ds.Tables[0].Rows[0]["extf_Name8"].ToString();
																model.extf_Name9=ds.Tables[0].Rows[0]["extf_Name9"].ToString();
																model.extf_Name10=ds.Tables[0].Rows[0]["extf_Name10"].ToString();
																model.extf_Name11=ds.Tables[0].Rows[0]["extf_Name11"].ToString();
																model.extf_Name12=ds.Tables[0].Rows[0]["extf_Name12"].ToString();
																model.extf_Name13=ds.Tables[0].Rows[0]["extf_Name13"].ToString();
																model.extf_Name14=ds.Tables[0].Rows[0]["extf_Name14"].ToString();
																model.extf_Name15=ds.Tables[0].Rows[0]["extf_Name15"].ToString();
																// An empty string means NULL and leaves extf_AddTime
																// at its default. Otherwise the text is parsed back
																// with DateTime.Parse under the current culture.
																if(ds.Tables[0].Rows[0]["extf_AddTime"].ToString()!="")
				{
					model.extf_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["extf_AddTime"].ToString());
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
			strSql.Append("select extf_ID,extf_Type_Name,extf_Name1,extf_Name2,extf_Name3,extf_Name4,extf_Name5,extf_Name6,extf_Name7,extf_Name8,extf_Name9,extf_Name10,extf_Name11,extf_Name12,extf_Name13,extf_Name14,extf_Name15,extf_AddTime ");
			strSql.Append(" FROM dorbefen_ExtField ");
			// A null strWhere throws at Trim, and a blank one returns every row. Any other text is
			// appended after " where " as written, so it must be a complete SQL condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
