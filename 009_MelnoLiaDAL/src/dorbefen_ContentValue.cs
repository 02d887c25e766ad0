/*
 * Reads and writes rows of the dorbefen_ContentValue table through the static DbHelperSQL helper,
 * which opens a new connection for each call. Each method builds its SQL text in a StringBuilder
 * and binds record values as typed SqlParameters. It then hands both to DbHelperSQL.GetSingle,
 * ExecuteSql, Exists or Query. Add and Update take a model object, and GetModel maps one result
 * row back into a new model. The list and count methods splice caller-supplied where and order
 * text directly into the statement, so those strings must already be valid SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_ContentValue(自定义内容的项目值)
	/// </summary>
	public class dorbefen_ContentValue
	{
		public dorbefen_ContentValue()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// The result is max(ValueId)+1, or 1 for an empty table; for example, a highest
			// ValueId of 57 gives 58. The number is only computed and nothing is inserted.
			return DbHelperSQL.GetMaxID("ValueId", "dorbefen_ContentValue");
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ValueId)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) always returns one row, and DbHelperSQL.Exists turns a count of 0 into
			// false and any other count into true.
			strSql.Append("select count(1) from dorbefen_ContentValue");
			strSql.Append(" where ValueId=@ValueId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ValueId", SqlDbType.Int,4)			};
			parameters[0].Value = ValueId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_ContentValue model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_ContentValue(");
			strSql.Append("ItemId,ValueDate,ContentId,Uid,AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ItemId,@ValueDate,@ContentId,@Uid,@AddTime)");
			// Running the identity query in the same batch as the insert returns the new row's
			// ValueId from the one GetSingle call. SQL Server returns it as a decimal, so
			// Convert.ToInt32 is used below.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ItemId", SqlDbType.Int,4),
					new SqlParameter("@ValueDate", SqlDbType.VarChar,-1),
					new SqlParameter("@ContentId", SqlDbType.Int,4),
					new SqlParameter("@Uid", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ItemId;
			// A null ValueDate is stored as NULL. GetModel later reads that back as an empty
			// string, not as null.
			parameters[1].Value = (object)model.ValueDate ?? DBNull.Value;
			parameters[2].Value = model.ContentId;
			parameters[3].Value = model.Uid;
			parameters[4].Value = (object)model.AddTime ?? DBNull.Value;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// 0 is returned when the batch produced no identity value.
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
		public bool Update(MelnoLia.Data.Model.dorbefen_ContentValue model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_ContentValue set ");
			strSql.Append("ItemId=@ItemId,");
			strSql.Append("ValueDate=@ValueDate,");
			strSql.Append("ContentId=@ContentId,");
			// AddTime is not in the set list, so an update keeps the stored creation time whatever
			// the model holds.
			strSql.Append("Uid=@Uid");
			strSql.Append(" where ValueId=@ValueId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ItemId", SqlDbType.Int,4),
					new SqlParameter("@ValueDate", SqlDbType.VarChar,-1),
					new SqlParameter("@ContentId", SqlDbType.Int,4),
					new SqlParameter("@Uid", SqlDbType.Int,4),
					new SqlParameter("@ValueId", SqlDbType.Int,4)};
			parameters[0].Value = model.ItemId;
			parameters[1].Value = (object)model.ValueDate ?? DBNull.Value;
			parameters[2].Value = model.ContentId;
			parameters[3].Value = model.Uid;
			parameters[4].Value = model.ValueId;

			// This is true only when a row with the given ValueId existed and was changed.
			return DbHelperSQL.ExecuteSql(strSql.ToString(),parameters) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ValueId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from dorbefen_ContentValue ");
			strSql.Append(" where ValueId=@ValueId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ValueId", SqlDbType.Int,4)			};
			parameters[0].Value = ValueId;

			return DbHelperSQL.ExecuteSql(strSql.ToString(),parameters) > 0;
		}
		/// <summary>
		/// 批量删除数据(ValueIdlist: 以逗号分隔的ID, 或返回ValueId的子查询)
		/// </summary>
		public bool DeleteList(string ValueIdlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from dorbefen_ContentValue ");
			// The list is pasted in as SQL text, such as "3,5,8" or a subquery returning ValueId.
			// An empty string produces "in ()", which SQL Server rejects.
			strSql.Append(" where ValueId in ("+ValueIdlist + ")  ");
			return DbHelperSQL.ExecuteSql(strSql.ToString()) > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentValue GetModel(int ValueId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ValueId,ItemId,ValueDate,ContentId,Uid,AddTime from dorbefen_ContentValue ");
			strSql.Append(" where ValueId=@ValueId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ValueId", SqlDbType.Int,4)			};
			parameters[0].Value = ValueId;

			// The model is filled only when a row comes back; otherwise the method returns null.
			MelnoLia.Data.Model.dorbefen_ContentValue model=new MelnoLia.Data.Model.dorbefen_ContentValue();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				// A NULL column converts to "" through ToString. Each empty check therefore skips
				// NULLs and leaves the model's default value.
				if(row["ValueId"].ToString()!="")
				{
					model.ValueId=int.Parse(row["ValueId"].ToString());
				}
				if(row["ItemId"].ToString()!="")
				{
					model.ItemId=int.Parse(row["ItemId"].ToString());
				}
				model.ValueDate=row["ValueDate"].ToString();
				if(row["ContentId"].ToString()!="")
				{
					model.ContentId=int.Parse(row["ContentId"].ToString());
				}
				if(row["Uid"].ToString()!="")
				{
					model.Uid=int.Parse(row["Uid"].ToString());
				}
				if(row["AddTime"].ToString()!="")
				{
					model.AddTime=DateTime.Parse(row["AddTime"].ToString());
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
			strSql.Append("select ValueId,ItemId,ValueDate,ContentId,Uid,AddTime ");
			strSql.Append(" FROM dorbefen_ContentValue ");
			// strWhere must not be null because Trim is called on it. A blank string returns every
			// row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less adds no limit.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ValueId,ItemId,ValueDate,ContentId,Uid,AddTime ");
			strSql.Append(" FROM dorbefen_ContentValue ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is always appended, so filedOrder must name at least one column or
			// the statement is invalid.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM dorbefen_ContentValue ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			// The null branch covers a null result from GetSingle, which includes a DBNull value.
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
		/// 分页获取数据列表(startIndex..endIndex 为行号, 从1起)
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// Only the first column gets the T. prefix; for example, "AddTime desc" becomes "order
			// by T.AddTime desc". An empty orderby falls back to newest ValueId first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ValueId desc");
			}
			strSql.Append(")AS Row, T.*  from dorbefen_ContentValue T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Both bounds are inclusive row numbers, so 11 and 20 return the second page of ten.
			// Each returned row also carries the computed Row column.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
