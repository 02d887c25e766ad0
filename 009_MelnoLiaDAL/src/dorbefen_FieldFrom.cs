/*
 * Maps single rows of the dorbefen_FieldFrom table to and from MelnoLia.Model.dorbefen_FieldFrom
 * objects and hands every statement to the shared DbHelperSQL helper to run. Writes use
 * parameterized T-SQL: Add inserts the fifteen integer fief_Type columns plus fief_Extf_Id and
 * fief_AddTime and reads back the new identity. Update rewrites those same seventeen columns on
 * the row whose fief_ID matches the model. Reads either fetch one row by fief_ID into a new model
 * or return a whole DataSet filtered by SQL text the caller supplies. The class keeps no state of
 * its own, so its methods can be called in any order on any instance.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_FieldFrom
	/// </summary>
	public class dorbefen_FieldFrom
	{
		/// <summary>
		/// There are no fields to set up; each method builds its own SQL text and parameter array
		/// on every call.
		/// </summary>
		public dorbefen_FieldFrom()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
				
		public int GetMaxId()
		{
		// Passes the key column and the table name to DbHelperSQL.GetMaxID and returns its result
		// unchanged, so what an empty table yields is decided by that helper.
		return DbHelperSQL.GetMaxID("fief_ID", "dorbefen_FieldFrom"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int fief_ID)
		{
			// The query returns a single count, and DbHelperSQL.Exists turns that scalar into the
			// bool returned here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_FieldFrom");
			strSql.Append(" where fief_ID=@fief_ID ");
			// The ID is bound as a 4-byte Int parameter rather than written into the SQL text.
			SqlParameter[] parameters = {
					new SqlParameter("@fief_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fief_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FieldFrom model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_FieldFrom(");
			// SQL pairs this column list with the values list below by position, so both must keep
			// the same order; fief_ID is left out because the database generates it.
			strSql.Append("fief_Type1,fief_Type2,fief_Type3,fief_Type4,fief_Type5,fief_Type6,fief_Type7,fief_Type8,fief_Type9,fief_Type10,fief_Type11,fief_Type12,fief_Type13,fief_Type14,fief_Type15,fief_Extf_Id,fief_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@fief_Type1,@fief_Type2,@fief_Type3,@fief_Type4,@fief_Type5,@fief_Type6,@fief_Type7,@fief_Type8,@fief_Type9,@fief_Type10,@fief_Type11,@fief_Type12,@fief_Type13,@fief_Type14,@fief_Type15,@fief_Extf_Id,@fief_AddTime)");
			// Sent in the same batch as the insert, so the identity created by this insert comes
			// back as the single scalar that GetSingle returns.
			strSql.Append(";select @@IDENTITY");
			// Array order fixes the indexes used below: 0 is fief_Type1 through 14 for
			// fief_Type15, then 15 for fief_Extf_Id and 16 for fief_AddTime.
			SqlParameter[] parameters = {
					new SqlParameter("@fief_Type1", SqlDbType.Int,4),
					new SqlParameter("@fief_Type2", SqlDbType.Int,4),
					new SqlParameter("@fief_Type3", SqlDbType.Int,4),
					new SqlParameter("@fief_Type4", SqlDbType.Int,4),
					new SqlParameter("@fief_Type5", SqlDbType.Int,4),
					new SqlParameter("@fief_Type6", SqlDbType.Int,4),
					new SqlParameter("@fief_Type7", SqlDbType.Int,4),
					new SqlParameter("@fief_Type8", SqlDbType.Int,4),
					new SqlParameter("@fief_Type9", SqlDbType.Int,4),
					new SqlParameter("@fief_Type10", SqlDbType.Int,4),
					new SqlParameter("@fief_Type11", SqlDbType.Int,4),
					new SqlParameter("@fief_Type12", SqlDbType.Int,4),
					new SqlParameter("@fief_Type13", SqlDbType.Int,4),
					new SqlParameter("@fief_Type14", SqlDbType.Int,4),
					new SqlParameter("@fief_Type15", SqlDbType.Int,4),
					new SqlParameter("@fief_Extf_Id", SqlDbType.Int,4),
					new SqlParameter("@fief_AddTime", SqlDbType.DateTime)};
			// Values are set by index, so adding or reordering a parameter above means renumbering
			// every assignment here; SQL Server itself matches the parameters to the text by name.
			parameters[0].Value = model.fief_Type1;
			parameters[1].Value = model.fief_Type2;
			parameters[2].Value = model.fief_Type3;
			parameters[3].Value = model.fief_Type4;
			parameters[4].Value = model.fief_Type5;
			parameters[5].Value = model.fief_Type6;
			parameters[6].Value = model.fief_Type7;
			parameters[7].Value = model.fief_Type8;
			parameters[8].Value = model.fief_Type9;
			parameters[9].Value = model.fief_Type10;
			parameters[10].Value = model.fief_Type11;
			parameters[11].Value = model.fief_Type12;
			parameters[12].Value = model.fief_Type13;
			parameters[13].Value = model.fief_Type14;
			parameters[14].Value = model.fief_Type15;
			parameters[15].Value = model.fief_Extf_Id;
			parameters[16].Value = model.fief_AddTime;

			// @@IDENTITY comes back as a numeric value; for example a new row with identity 42
			// yields 42 after Convert.ToInt32, and a value beyond the int range would make that
			// conversion throw.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
			    // When no scalar comes back, this method reports 0 in place of an identity.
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
		public void Update(MelnoLia.Model.dorbefen_FieldFrom model)
		{
			// Every non-key column is overwritten, so a caller changing one field should start
			// from a fully loaded model, for example one from GetModel, or the other columns take
			// whatever the model holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_FieldFrom set ");
			strSql.Append("fief_Type1=@fief_Type1,");
			strSql.Append("fief_Type2=@fief_Type2,");
			strSql.Append("fief_Type3=@fief_Type3,");
			strSql.Append("fief_Type4=@fief_Type4,");
			strSql.Append("fief_Type5=@fief_Type5,");
			strSql.Append("fief_Type6=@fief_Type6,");
			strSql.Append("fief_Type7=@fief_Type7,");
			strSql.Append("fief_Type8=@fief_Type8,");
			strSql.Append("fief_Type9=@fief_Type9,");
			strSql.Append("fief_Type10=@fief_Type10,");
			strSql.Append("fief_Type11=@fief_Type11,");
			strSql.Append("fief_Type12=@fief_Type12,");
			strSql.Append("fief_Type13=@fief_Type13,");
			strSql.Append("fief_Type14=@fief_Type14,");
			strSql.Append("fief_Type15=@fief_Type15,");
			strSql.Append("fief_Extf_Id=@fief_Extf_Id,");
			strSql.Append("fief_AddTime=@fief_AddTime");
			strSql.Append(" where fief_ID=@fief_ID ");
			// Unlike Add, the key sits at index 0 here and shifts every other value one slot
			// higher: fief_Type1 is index 1 and fief_AddTime is index 17.
			SqlParameter[] parameters = {
					new SqlParameter("@fief_ID", SqlDbType.Int,4),
					new SqlParameter("@fief_Type1", SqlDbType.Int,4),
					new SqlParameter("@fief_Type2", SqlDbType.Int,4),
					new SqlParameter("@fief_Type3", SqlDbType.Int,4),
					new SqlParameter("@fief_Type4", SqlDbType.Int,4),
					new SqlParameter("@fief_Type5", SqlDbType.Int,4),
					new SqlParameter("@fief_Type6", SqlDbType.Int,4),
					new SqlParameter("@fief_Type7", SqlDbType.Int,4),
					new SqlParameter("@fief_Type8", SqlDbType.Int,4),
					new SqlParameter("@fief_Type9", SqlDbType.Int,4),
					new SqlParameter("@fief_Type10", SqlDbType.Int,4),
					new SqlParameter("@fief_Type11", SqlDbType.Int,4),
					new SqlParameter("@fief_Type12", SqlDbType.Int,4),
					new SqlParameter("@fief_Type13", SqlDbType.Int,4),
					new SqlParameter("@fief_Type14", SqlDbType.Int,4),
					new SqlParameter("@fief_Type15", SqlDbType.Int,4),
					new SqlParameter("@fief_Extf_Id", SqlDbType.Int,4),
					new SqlParameter("@fief_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.fief_ID;
			parameters[1].Value = model.fief_Type1;
			parameters[2].Value = model.fief_Type2;
			parameters[3].Value = model.fief_Type3;
			parameters[4].Value = model.fief_Type4;
			parameters[5].Value = model.fief_Type5;
			parameters[6].Value = model.fief_Type6;
			parameters[7].Value = model.fief_Type7;
			parameters[8].Value = model.fief_Type8;
			parameters[9].Value = model.fief_Type9;
			parameters[10].Value = model.fief_Type10;
			parameters[11].Value = model.fief_Type11;
			parameters[12].Value = model.fief_Type12;
			parameters[13].Value = model.fief_Type13;
			parameters[14].Value = model.fief_Type14;
			parameters[15].Value = model.fief_Type15;
			parameters[16].Value = model.fief_Extf_Id;
			parameters[17].Value = model.fief_AddTime;

			// The helper's return value is discarded, so the caller gets no row count, even when
			// fief_ID matches nothing.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fief_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts DELETE without FROM; the key filter limits the statement to rows with
			// this fief_ID, and an unknown ID removes nothing.
			strSql.Append("delete dorbefen_FieldFrom ");
			strSql.Append(" where fief_ID=@fief_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fief_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fief_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FieldFrom GetModel(int fief_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to one row, which is why the code below only reads Rows[0].
			strSql.Append("select  top 1 fief_ID,fief_Type1,fief_Type2,fief_Type3,fief_Type4,fief_Type5,fief_Type6,fief_Type7,fief_Type8,fief_Type9,fief_Type10,fief_Type11,fief_Type12,fief_Type13,fief_Type14,fief_Type15,fief_Extf_Id,fief_AddTime from dorbefen_FieldFrom ");
			strSql.Append(" where fief_ID=@fief_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fief_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fief_ID;

			// The model is created before the query but is returned only when a row was found;
			// otherwise the method returns null.
			MelnoLia.Model.dorbefen_FieldFrom model=new MelnoLia.Model.dorbefen_FieldFrom();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString is an empty string, so each
				// check skips NULL columns and leaves the model's default value; a NULL
				// fief_Type3, for instance, never reaches int.Parse.
				if(ds.Tables[0].Rows[0]["fief_ID"].ToString()!="")
				{
					// Each value makes a string round trip: int.Parse reads back the text form of
					// the stored integer.
					model.fief_ID=int.Parse(ds.Tables[0].Rows[0]["fief_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type1"].ToString()!="")
				{
					model.fief_Type1=int.Parse(ds.Tables[0].Rows[0]["fief_Type1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type2"].ToString()!="")
				{
					model.fief_Type2=int.Parse(ds.Tables[0].Rows[0]["fief_Type2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type3"].ToString()!="")
				{
					model.fief_Type3=int.Parse(ds.Tables[0].Rows[0]["fief_Type3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type4"].ToString()!="")
				{
					model.fief_Type4=int.Parse(ds.Tables[0].Rows[0]["fief_Type4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type5"].ToString()!="")
				{
					model.fief_Type5=int.Parse(ds.Tables[0].Rows[0]["fief_Type5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type6"].ToString()!="")
				{
					model.fief_Type6=int.Parse(ds.Tables[0].Rows[0]["fief_Type6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type7"].ToString()!="")
				{
					model.fief_Type7=int.Parse(ds.Tables[0].Rows[0]["fief_Type7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type8"].ToString()!="")
				{
					model.fief_Type8=int.Parse(ds.Tables[0].Rows[0]["fief_Type8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type9"].ToString()!="")
				{
					model.fief_Type9=int.Parse(ds.Tables[0].Rows[0]["fief_Type9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type10"].ToString()!="")
				{
					model.fief_Type10=int.Parse(ds.Tables[0].Rows[0]["fief_Type10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type11"].ToString()!="")
				{
					model.fief_Type11=int.Parse(ds.Tables[0].Rows[0]["fief_Type11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type12"].ToString()!="")
				{
					model.fief_Type12=int.Parse(ds.Tables[0].Rows[0]["fief_Type12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type13"].ToString()!="")
				{
					model.fief_Type13=int.Parse(ds.Tables[0].Rows[0]["fief_Type13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type14"].ToString()!="")
				{
					model.fief_Type14=int.Parse(ds.Tables[0].Rows[0]["fief_Type14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Type15"].ToString()!="")
				{
					model.fief_Type15=int.Parse(ds.Tables[0].Rows[0]["fief_Type15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_Extf_Id"].ToString()!="")
				{
					model.fief_Extf_Id=int.Parse(ds.Tables[0].Rows[0]["fief_Extf_Id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fief_AddTime"].ToString()!="")
				{
					// ToString and DateTime.Parse both use the current culture, so the date text
					// produced here is read back in the same format.
					model.fief_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["fief_AddTime"].ToString());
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
			strSql.Append("select fief_ID,fief_Type1,fief_Type2,fief_Type3,fief_Type4,fief_Type5,fief_Type6,fief_Type7,fief_Type8,fief_Type9,fief_Type10,fief_Type11,fief_Type12,fief_Type13,fief_Type14,fief_Type15,fief_Extf_Id,fief_AddTime ");
			strSql.Append(" FROM dorbefen_FieldFrom ");
			// strWhere is appended word for word as the SQL condition after " where "; an empty or
			// blank string returns every row, and a null string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This query is run with no parameters, so any values the filter needs must already be
			// written into the strWhere text.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
