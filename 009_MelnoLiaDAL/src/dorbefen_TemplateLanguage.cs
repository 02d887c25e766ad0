/*
 * Reads and writes dorbefen_TemplateLanguage rows, which hold one text per language for a template
 * entry. Add and Update share one private builder of the ten column parameters, and Update appends
 * the Id key to it. GetModel and callers holding rows from GetList both turn a DataRow into a
 * model through DataRowToModel. Deletion is by a comma-separated id list only.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_TemplateLanguage(模板语言文字)
	/// </summary>
	public class dorbefen_TemplateLanguage
	{
		public dorbefen_TemplateLanguage()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_TemplateLanguage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_TemplateLanguage(");
			strSql.Append("TemId,ChineseValue,TraditionalChineseValue,EnglishValue,JapaneseValue,KoreanValue,OtherValue,Uid,UpTime,AddTime)");
			strSql.Append(" values (");
			strSql.Append("@TemId,@ChineseValue,@TraditionalChineseValue,@EnglishValue,@JapaneseValue,@KoreanValue,@OtherValue,@Uid,@UpTime,@AddTime)");
			// The identity query in the same batch returns the new Id, and 0 is returned when
			// there is none.
			strSql.Append(";select @@IDENTITY");
			// The same parameter set serves Add and Update, so a new column only needs adding here
			// and in the two SQL texts.
			SqlParameter[] parameters = Parameters(model);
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
		public void Update(MelnoLia.Data.Model.dorbefen_TemplateLanguage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_TemplateLanguage set ");
			strSql.Append("TemId=@TemId,ChineseValue=@ChineseValue,TraditionalChineseValue=@TraditionalChineseValue,");
			strSql.Append("EnglishValue=@EnglishValue,JapaneseValue=@JapaneseValue,KoreanValue=@KoreanValue,");
			strSql.Append("OtherValue=@OtherValue,Uid=@Uid,UpTime=@UpTime,AddTime=@AddTime");
			strSql.Append(" where Id=@Id ");
			SqlParameter[] fields = Parameters(model);
			// Parameters returns fresh SqlParameter objects on every call. The array is widened by
			// one slot so the where clause's @Id can follow the ten field parameters.
			SqlParameter[] parameters = new SqlParameter[fields.Length + 1];
			fields.CopyTo(parameters, 0);
			parameters[fields.Length] = new SqlParameter("@Id", SqlDbType.Int,4);
			parameters[fields.Length].Value = model.Id;

			// Update rewrites AddTime too, from whatever the model holds, and the affected row
			// count is ignored.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 写入与更新共用的参数
		/// </summary>
		private static SqlParameter[] Parameters(MelnoLia.Data.Model.dorbefen_TemplateLanguage model)
		{
			// Each text column is bound as VarChar of size 4000.
			SqlParameter[] parameters = {
					new SqlParameter("@TemId", SqlDbType.Int,4),
					new SqlParameter("@ChineseValue", SqlDbType.VarChar,4000),
					new SqlParameter("@TraditionalChineseValue", SqlDbType.VarChar,4000),
					new SqlParameter("@EnglishValue", SqlDbType.VarChar,4000),
					new SqlParameter("@JapaneseValue", SqlDbType.VarChar,4000),
					new SqlParameter("@KoreanValue", SqlDbType.VarChar,4000),
					new SqlParameter("@OtherValue", SqlDbType.VarChar,4000),
					new SqlParameter("@Uid", SqlDbType.Int,4),
					new SqlParameter("@UpTime", SqlDbType.DateTime),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.TemId;
			// Null strings are sent as NULL. They come back from DataRowToModel as empty strings.
			parameters[1].Value = (object)model.ChineseValue ?? DBNull.Value;
			parameters[2].Value = (object)model.TraditionalChineseValue ?? DBNull.Value;
			parameters[3].Value = (object)model.EnglishValue ?? DBNull.Value;
			parameters[4].Value = (object)model.JapaneseValue ?? DBNull.Value;
			parameters[5].Value = (object)model.KoreanValue ?? DBNull.Value;
			parameters[6].Value = (object)model.OtherValue ?? DBNull.Value;
			parameters[7].Value = model.Uid;
			// The null coalescing sends NULL when the model's time value is null.
			parameters[8].Value = (object)model.UpTime ?? DBNull.Value;
			parameters[9].Value = (object)model.AddTime ?? DBNull.Value;
			return parameters;
		}

		/// <summary>
		/// 批量删除数据(Idlist: 以逗号分隔的ID)
		/// </summary>
		public void DeleteList(string Idlist)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from dorbefen_TemplateLanguage ");
			// Idlist is spliced in as SQL text, such as "4,9,12". An empty list makes the
			// statement invalid.
			strSql.Append(" where Id in ("+Idlist + ")  ");
			DbHelperSQL.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_TemplateLanguage GetModel(int Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 Id,TemId,ChineseValue,TraditionalChineseValue,EnglishValue,JapaneseValue,KoreanValue,OtherValue,Uid,UpTime,AddTime from dorbefen_TemplateLanguage ");
			strSql.Append(" where Id=@Id ");
			SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
			parameters[0].Value = Id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Only the first row is mapped. No row gives null.
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_TemplateLanguage DataRowToModel(DataRow row)
		{
			MelnoLia.Data.Model.dorbefen_TemplateLanguage model=new MelnoLia.Data.Model.dorbefen_TemplateLanguage();
			// DBNull converts to "", so NULL numeric and date columns are skipped and keep the
			// model defaults.
			if(row["Id"].ToString()!="")
			{
				model.Id=int.Parse(row["Id"].ToString());
			}
			if(row["TemId"].ToString()!="")
			{
				model.TemId=int.Parse(row["TemId"].ToString());
			}
			// Text columns are copied without a check, which turns NULL into "".
			model.ChineseValue=row["ChineseValue"].ToString();
			model.TraditionalChineseValue=row["TraditionalChineseValue"].ToString();
			model.EnglishValue=row["EnglishValue"].ToString();
			model.JapaneseValue=row["JapaneseValue"].ToString();
			model.KoreanValue=row["KoreanValue"].ToString();
			model.OtherValue=row["OtherValue"].ToString();
			if(row["Uid"].ToString()!="")
			{
				model.Uid=int.Parse(row["Uid"].ToString());
			}
			if(row["UpTime"].ToString()!="")
			{
				model.UpTime=DateTime.Parse(row["UpTime"].ToString());
			}
			if(row["AddTime"].ToString()!="")
			{
				model.AddTime=DateTime.Parse(row["AddTime"].ToString());
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id,TemId,ChineseValue,TraditionalChineseValue,EnglishValue,JapaneseValue,KoreanValue,OtherValue,Uid,UpTime,AddTime ");
			strSql.Append(" FROM dorbefen_TemplateLanguage ");
			// strWhere must not be null. A blank value returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
