/*
 * Reads and writes rows of the dorbefen_FieldCon table as MelnoLia.Model.dorbefen_FieldCon
 * objects. Each row carries fifteen text slots fiec_Con1 to fiec_Con15 plus metadata: ints, text,
 * three bit flags and an update time. Every method assembles one SQL statement with named
 * SqlParameters and passes it to the static DbHelperSQL helper. The class keeps no state of its
 * own. Add and Update must list the same 29 data columns as GetModel and GetList, in matching
 * parameter order, or values land in the wrong columns. GetModel rebuilds a model by converting
 * each column through its string form.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_FieldCon
	/// </summary>
	public class dorbefen_FieldCon
	{
		public dorbefen_FieldCon()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int fiec_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) under the key filter is 0 or 1 on a unique key, and DbHelperSQL.Exists
			// reports the result as a bool.
			strSql.Append("select count(1) from dorbefen_FieldCon");
			strSql.Append(" where fiec_ID=@fiec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fiec_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fiec_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FieldCon model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_FieldCon(");
			// fiec_ID is absent from this column list, so the database assigns it. The other 29
			// columns appear in the same order as the parameter array and the value assignments
			// below.
			strSql.Append("fiec_Con1,fiec_Con2,fiec_Con3,fiec_Con4,fiec_Con5,fiec_Con6,fiec_Con7,fiec_Con8,fiec_Con9,fiec_Con10,fiec_Con11,fiec_Con12,fiec_Con13,fiec_Con14,fiec_Con15,fiec_Extf_Id,fiec_Tags,CustomClassId,fiec_HtmlFile,fiec_KeyWords,fiec_Description,fiec_Ato,fiec_Uid,fiec_AudiTing,fiec_Views,fiec_IsAllowComment,fiec_IsCreated,fiec_Build,fiec_UpDateTime)");
			strSql.Append(" values (");
			strSql.Append("@fiec_Con1,@fiec_Con2,@fiec_Con3,@fiec_Con4,@fiec_Con5,@fiec_Con6,@fiec_Con7,@fiec_Con8,@fiec_Con9,@fiec_Con10,@fiec_Con11,@fiec_Con12,@fiec_Con13,@fiec_Con14,@fiec_Con15,@fiec_Extf_Id,@fiec_Tags,@CustomClassId,@fiec_HtmlFile,@fiec_KeyWords,@fiec_Description,@fiec_Ato,@fiec_Uid,@fiec_AudiTing,@fiec_Views,@fiec_IsAllowComment,@fiec_IsCreated,@fiec_Build,@fiec_UpDateTime)");
			// select @@IDENTITY returns the last identity value generated on this connection. That
			// value comes back through GetSingle as the new fiec_ID.
			strSql.Append(";select @@IDENTITY");
			// SqlClient binds parameters by name, so the order in this array need not follow the
			// SQL text. The index assignments below must still match this array position by
			// position. For example, index 15 is @fiec_Extf_Id, which is an Int; putting a string
			// there would fail the conversion at execution.
			SqlParameter[] parameters = {
					new SqlParameter("@fiec_Con1", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con2", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con3", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con4", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con5", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con6", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con7", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con8", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con9", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con10", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con11", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con12", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con13", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con14", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con15", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Extf_Id", SqlDbType.Int,4),
					new SqlParameter("@fiec_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@fiec_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Uid", SqlDbType.Int,4),
					new SqlParameter("@fiec_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@fiec_Views", SqlDbType.Int,4),
					new SqlParameter("@fiec_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@fiec_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@fiec_Build", SqlDbType.Bit,1),
					new SqlParameter("@fiec_UpDateTime", SqlDbType.DateTime)};
			parameters[0].Value = model.fiec_Con1;
			parameters[1].Value = model.fiec_Con2;
			parameters[2].Value = model.fiec_Con3;
			parameters[3].Value = model.fiec_Con4;
			parameters[4].Value = model.fiec_Con5;
			parameters[5].Value = model.fiec_Con6;
			parameters[6].Value = model.fiec_Con7;
			parameters[7].Value = model.fiec_Con8;
			parameters[8].Value = model.fiec_Con9;
			parameters[9].Value = model.fiec_Con10;
			parameters[10].Value = model.fiec_Con11;
			parameters[11].Value = model.fiec_Con12;
			parameters[12].Value = model.fiec_Con13;
			parameters[13].Value = model.fiec_Con14;
			parameters[14].Value = model.fiec_Con15;
			// Indexes 0 to 14 carry fiec_Con1 to fiec_Con15 in order, so the number of each Con
			// column is its index plus one. For example, fiec_Con8 is at index 7.
			parameters[15].Value = model.fiec_Extf_Id;
			parameters[16].Value = model.fiec_Tags;
			parameters[17].Value = model.CustomClassId;
			parameters[18].Value = model.fiec_HtmlFile;
			parameters[19].Value = model.fiec_KeyWords;
			parameters[20].Value = model.fiec_Description;
			parameters[21].Value = model.fiec_Ato;
			parameters[22].Value = model.fiec_Uid;
			parameters[23].Value = model.fiec_AudiTing;
			parameters[24].Value = model.fiec_Views;
			parameters[25].Value = model.fiec_IsAllowComment;
			parameters[26].Value = model.fiec_IsCreated;
			parameters[27].Value = model.fiec_Build;
			parameters[28].Value = model.fiec_UpDateTime;

			// GetSingle returns the identity as a numeric value, which Convert.ToInt32 narrows to
			// an int. A value outside the int range throws OverflowException instead of returning.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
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
		public void Update(MelnoLia.Model.dorbefen_FieldCon model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_FieldCon set ");
			// All 29 data columns are assigned from the model. A partial change therefore needs a
			// fully loaded model, for example from GetModel, or the remaining columns are replaced
			// with whatever the model holds.
			strSql.Append("fiec_Con1=@fiec_Con1,");
			strSql.Append("fiec_Con2=@fiec_Con2,");
			strSql.Append("fiec_Con3=@fiec_Con3,");
			strSql.Append("fiec_Con4=@fiec_Con4,");
			strSql.Append("fiec_Con5=@fiec_Con5,");
			strSql.Append("fiec_Con6=@fiec_Con6,");
			strSql.Append("fiec_Con7=@fiec_Con7,");
			strSql.Append("fiec_Con8=@fiec_Con8,");
			strSql.Append("fiec_Con9=@fiec_Con9,");
			strSql.Append("fiec_Con10=@fiec_Con10,");
			strSql.Append("fiec_Con11=@fiec_Con11,");
			strSql.Append("fiec_Con12=@fiec_Con12,");
			strSql.Append("fiec_Con13=@fiec_Con13,");
			strSql.Append("fiec_Con14=@fiec_Con14,");
			strSql.Append("fiec_Con15=@fiec_Con15,");
			strSql.Append("fiec_Extf_Id=@fiec_Extf_Id,");
			strSql.Append("fiec_Tags=@fiec_Tags,");
			strSql.Append("CustomClassId=@CustomClassId,");
			strSql.Append("fiec_HtmlFile=@fiec_HtmlFile,");
			strSql.Append("fiec_KeyWords=@fiec_KeyWords,");
			strSql.Append("fiec_Description=@fiec_Description,");
			strSql.Append("fiec_Ato=@fiec_Ato,");
			strSql.Append("fiec_Uid=@fiec_Uid,");
			strSql.Append("fiec_AudiTing=@fiec_AudiTing,");
			strSql.Append("fiec_Views=@fiec_Views,");
			strSql.Append("fiec_IsAllowComment=@fiec_IsAllowComment,");
			strSql.Append("fiec_IsCreated=@fiec_IsCreated,");
			strSql.Append("fiec_Build=@fiec_Build,");
			strSql.Append("fiec_UpDateTime=@fiec_UpDateTime");
			// The where clause matches only fiec_ID. Each statement therefore touches at most one
			// row on a unique key.
			strSql.Append(" where fiec_ID=@fiec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fiec_ID", SqlDbType.Int,4),
					new SqlParameter("@fiec_Con1", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con2", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con3", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con4", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con5", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con6", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con7", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con8", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con9", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con10", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con11", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con12", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con13", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con14", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Con15", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Extf_Id", SqlDbType.Int,4),
					new SqlParameter("@fiec_Tags", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@fiec_HtmlFile", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_KeyWords", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Description", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Ato", SqlDbType.VarChar,4000),
					new SqlParameter("@fiec_Uid", SqlDbType.Int,4),
					new SqlParameter("@fiec_AudiTing", SqlDbType.Int,4),
					new SqlParameter("@fiec_Views", SqlDbType.Int,4),
					new SqlParameter("@fiec_IsAllowComment", SqlDbType.Bit,1),
					new SqlParameter("@fiec_IsCreated", SqlDbType.Bit,1),
					new SqlParameter("@fiec_Build", SqlDbType.Bit,1),
					new SqlParameter("@fiec_UpDateTime", SqlDbType.DateTime)};
			// The key takes index 0, so every data parameter sits one slot later than in Add. For
			// example, fiec_Con1 is index 0 in Add but index 1 here, and fiec_UpDateTime moves
			// from 28 to 29.
			parameters[0].Value = model.fiec_ID;
			parameters[1].Value = model.fiec_Con1;
			parameters[2].Value = model.fiec_Con2;
			parameters[3].Value = model.fiec_Con3;
			parameters[4].Value = model.fiec_Con4;
			parameters[5].Value = model.fiec_Con5;
			parameters[6].Value = model.fiec_Con6;
			parameters[7].Value = model.fiec_Con7;
			parameters[8].Value = model.fiec_Con8;
			parameters[9].Value = model.fiec_Con9;
			parameters[10].Value = model.fiec_Con10;
			parameters[11].Value = model.fiec_Con11;
			parameters[12].Value = model.fiec_Con12;
			parameters[13].Value = model.fiec_Con13;
			parameters[14].Value = model.fiec_Con14;
			parameters[15].Value = model.fiec_Con15;
			parameters[16].Value = model.fiec_Extf_Id;
			parameters[17].Value = model.fiec_Tags;
			parameters[18].Value = model.CustomClassId;
			parameters[19].Value = model.fiec_HtmlFile;
			parameters[20].Value = model.fiec_KeyWords;
			parameters[21].Value = model.fiec_Description;
			parameters[22].Value = model.fiec_Ato;
			parameters[23].Value = model.fiec_Uid;
			parameters[24].Value = model.fiec_AudiTing;
			parameters[25].Value = model.fiec_Views;
			parameters[26].Value = model.fiec_IsAllowComment;
			parameters[27].Value = model.fiec_IsCreated;
			parameters[28].Value = model.fiec_Build;
			parameters[29].Value = model.fiec_UpDateTime;

			// The affected-row count from ExecuteSql is ignored, so updating an ID that has no row
			// raises nothing here. Delete below behaves the same way.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fiec_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_FieldCon ");
			strSql.Append(" where fiec_ID=@fiec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fiec_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fiec_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FieldCon GetModel(int fiec_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The column order here does not matter to the mapping below, which reads each field
			// by column name rather than by position.
			strSql.Append("select  top 1 fiec_ID,fiec_Con1,fiec_Con2,fiec_Con3,fiec_Con4,fiec_Con5,fiec_Con6,fiec_Con7,fiec_Con8,fiec_Con9,fiec_Con10,fiec_Con11,fiec_Con12,fiec_Con13,fiec_Con14,fiec_Con15,fiec_Extf_Id,fiec_Tags,CustomClassId,fiec_HtmlFile,fiec_KeyWords,fiec_Description,fiec_Ato,fiec_Uid,fiec_AudiTing,fiec_Views,fiec_IsAllowComment,fiec_IsCreated,fiec_Build,fiec_UpDateTime from dorbefen_FieldCon ");
			strSql.Append(" where fiec_ID=@fiec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@fiec_ID", SqlDbType.Int,4)			};
			parameters[0].Value = fiec_ID;

			// The model is created before the query runs but is returned only when a row exists.
			MelnoLia.Model.dorbefen_FieldCon model=new MelnoLia.Model.dorbefen_FieldCon();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row is read. With the key filter and top 1, a unique key gives zero
			// or one row.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column turns into an empty string through DBNull.ToString(), so each
				// guarded field keeps its default when its column is NULL. When the column has a
				// value, int.Parse converts the text form, for example "17" becomes 17.
				if(ds.Tables[0].Rows[0]["fiec_ID"].ToString()!="")
				{
					model.fiec_ID=int.Parse(ds.Tables[0].Rows[0]["fiec_ID"].ToString());
				}
				// Text columns are copied without a guard. A NULL text column therefore becomes ""
				// in the model rather than null.
				model.fiec_Con1=ds.Tables[0].Rows[0]["fiec_Con1"].ToString();
				model.fiec_Con2=ds.Tables[0].Rows[0]["fiec_Con2"].ToString();
				model.fiec_Con3=ds.Tables[0].Rows[0]["fiec_Con3"].ToString();
				model.fiec_Con4=ds.Tables[0].Rows[0]["fiec_Con4"].ToString();
				model.fiec_Con5=ds.Tables[0].Rows[0]["fiec_Con5"].ToString();
				model.fiec_Con6=ds.Tables[0].Rows[0]["fiec_Con6"].ToString();
				model.fiec_Con7=ds.Tables[0].Rows[0]["fiec_Con7"].ToString();
				model.fiec_Con8=ds.Tables[0].Rows[0]["fiec_Con8"].ToString();
				model.fiec_Con9=ds.Tables[0].Rows[0]["fiec_Con9"].ToString();
				model.fiec_Con10=ds.Tables[0].Rows[0]["fiec_Con10"].ToString();
				model.fiec_Con11=ds.Tables[0].Rows[0]["fiec_Con11"].ToString();
				model.fiec_Con12=ds.Tables[0].Rows[0]["fiec_Con12"].ToString();
				model.fiec_Con13=ds.Tables[0].Rows[0]["fiec_Con13"].ToString();
				model.fiec_Con14=ds.Tables[0].Rows[0]["fiec_Con14"].ToString();
				model.fiec_Con15=ds.Tables[0].Rows[0]["fiec_Con15"].ToString();
				// fiec_Extf_Id and CustomClassId are Int columns, so they get the same
				// empty-string guard and int.Parse as the key.
				if(ds.Tables[0].Rows[0]["fiec_Extf_Id"].ToString()!="")
				{
					model.fiec_Extf_Id=int.Parse(ds.Tables[0].Rows[0]["fiec_Extf_Id"].ToString());
				}
				model.fiec_Tags=ds.Tables[0].Rows[0]["fiec_Tags"].ToString();
				if(ds.Tables[0].Rows[0]["CustomClassId"].ToString()!="")
				{
					model.CustomClassId=int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
				}
				model.fiec_HtmlFile=ds.Tables[0].Rows[0]["fiec_HtmlFile"].ToString();
				model.fiec_KeyWords=ds.Tables[0].Rows[0]["fiec_KeyWords"].ToString();
				model.fiec_Description=ds.Tables[0].Rows[0]["fiec_Description"].ToString();
				model.fiec_Ato=ds.Tables[0].Rows[0]["fiec_Ato"].ToString();
				// The fiec_Uid, fiec_AudiTing and fiec_Views guards below work like the one for
				// the key: NULL leaves the model's int at its default, and any other value is
				// parsed from its text.
				if(ds.Tables[0].Rows[0]["fiec_Uid"].ToString()!="")
				{
					model.fiec_Uid=int.Parse(ds.Tables[0].Rows[0]["fiec_Uid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fiec_AudiTing"].ToString()!="")
				{
					model.fiec_AudiTing=int.Parse(ds.Tables[0].Rows[0]["fiec_AudiTing"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fiec_Views"].ToString()!="")
				{
					model.fiec_Views=int.Parse(ds.Tables[0].Rows[0]["fiec_Views"].ToString());
				}
				// A Bit column arrives as a bool whose ToString is "True" or "False". ToLower
				// turns "True" into "true", which sets the flag. The "1" comparison also accepts a
				// value that already reads as 1. Any other text, such as "False", sets the flag to
				// false, and a NULL leaves it untouched.
				if(ds.Tables[0].Rows[0]["fiec_IsAllowComment"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["fiec_IsAllowComment"].ToString()=="1")||(ds.Tables[0].Rows[0]["fiec_IsAllowComment"].ToString().ToLower()=="true"))
					{
						model.fiec_IsAllowComment=true;
					}
					else
					{
						model.fiec_IsAllowComment=false;
					}
				}
				// fiec_IsCreated follows the same three-way rule as fiec_IsAllowComment: "1" or
				// "true" in any case sets true, other text sets false, and NULL leaves the
				// default.
				if(ds.Tables[0].Rows[0]["fiec_IsCreated"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["fiec_IsCreated"].ToString()=="1")||(ds.Tables[0].Rows[0]["fiec_IsCreated"].ToString().ToLower()=="true"))
					{
						model.fiec_IsCreated=true;
					}
					else
					{
						model.fiec_IsCreated=false;
					}
				}
				// fiec_Build is decoded with the same rule as the two flags above.
				if(ds.Tables[0].Rows[0]["fiec_Build"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["fiec_Build"].ToString()=="1")||(ds.Tables[0].Rows[0]["fiec_Build"].ToString().ToLower()=="true"))
					{
						model.fiec_Build=true;
					}
					else
					{
						model.fiec_Build=false;
					}
				}
				// The time is formatted by ToString and read back by DateTime.Parse, both in the
				// current culture. The round trip only succeeds when both sides use the same
				// culture.
				if(ds.Tables[0].Rows[0]["fiec_UpDateTime"].ToString()!="")
				{
					model.fiec_UpDateTime=DateTime.Parse(ds.Tables[0].Rows[0]["fiec_UpDateTime"].ToString());
				}
				return model;
			}
			else
			{
				// An unknown fiec_ID gives null, not an empty model, so callers must check the
				// result before reading its fields.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select fiec_ID,fiec_Con1,fiec_Con2,fiec_Con3,fiec_Con4,fiec_Con5,fiec_Con6,fiec_Con7,fiec_Con8,fiec_Con9,fiec_Con10,fiec_Con11,fiec_Con12,fiec_Con13,fiec_Con14,fiec_Con15,fiec_Extf_Id,fiec_Tags,CustomClassId,fiec_HtmlFile,fiec_KeyWords,fiec_Description,fiec_Ato,fiec_Uid,fiec_AudiTing,fiec_Views,fiec_IsAllowComment,fiec_IsCreated,fiec_Build,fiec_UpDateTime ");
			strSql.Append(" FROM dorbefen_FieldCon ");
			// strWhere must be a non-null string, because Trim is called on it first. An empty or
			// all-space filter returns every row of the table.
			if(strWhere.Trim()!="")
			{
				// The filter text is appended verbatim as SQL after "where", so callers write
				// column conditions directly, for example "fiec_Extf_Id=5 and fiec_AudiTing=1".
				strSql.Append(" where "+strWhere);
			}
			// This query is sent without parameters, so any value inside strWhere must already be
			// written as SQL literal text.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
