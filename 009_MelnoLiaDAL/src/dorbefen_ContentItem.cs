/*
 * Reads and writes the dorbefen_ContentItem table through DbHelperSQL for the business class of
 * the same name. Add and Update send values as typed parameters and turn null references into SQL
 * NULL. DeleteListWhere and GetList splice caller text in as a WHERE condition. GetModel fetches
 * one row by ItemId and converts it through DataRowToModel, the same mapper callers use on GetList
 * rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_ContentItem(自定义内容类型的项目)
	/// </summary>
	public class dorbefen_ContentItem
	{
		public dorbefen_ContentItem()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_ContentItem model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_ContentItem(");
			strSql.Append("ItemName,FormElementsId,TypeId,Tax,Uid,AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ItemName,@FormElementsId,@TypeId,@Tax,@Uid,@AddTime)");
			// The insert leaves out ItemId, and select @@IDENTITY returns the identity value just
			// generated in this session, which becomes Add's result.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ItemName", SqlDbType.VarChar,4000),
					new SqlParameter("@FormElementsId", SqlDbType.Int,4),
					new SqlParameter("@TypeId", SqlDbType.Int,4),
					new SqlParameter("@Tax", SqlDbType.Int,4),
					new SqlParameter("@Uid", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			// Casting to object before ?? lets a null ItemName go out as DBNull.Value (SQL NULL).
			// Otherwise the parameter would have a null Value, which ADO.NET treats as not
			// supplied.
			parameters[0].Value = (object)model.ItemName ?? DBNull.Value;
			parameters[1].Value = model.FormElementsId;
			parameters[2].Value = model.TypeId;
			parameters[3].Value = model.Tax;
			parameters[4].Value = model.Uid;
			// For AddTime the DBNull fallback only takes effect when the boxed value is null; any
			// actual time is sent as is.
			parameters[5].Value = (object)model.AddTime ?? DBNull.Value;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null from GetSingle yields 0, which callers can read as no new id. Otherwise the
			// numeric identity is converted with Convert.ToInt32.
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
		public void Update(MelnoLia.Data.Model.dorbefen_ContentItem model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_ContentItem set ");
			strSql.Append("ItemName=@ItemName,");
			strSql.Append("FormElementsId=@FormElementsId,");
			strSql.Append("TypeId=@TypeId,");
			strSql.Append("Tax=@Tax,");
			strSql.Append("Uid=@Uid");
			// AddTime is not in the SET list, so an update keeps the time stored at insert.
			// Nothing reports whether ItemId matched a row.
			strSql.Append(" where ItemId=@ItemId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ItemName", SqlDbType.VarChar,4000),
					new SqlParameter("@FormElementsId", SqlDbType.Int,4),
					new SqlParameter("@TypeId", SqlDbType.Int,4),
					new SqlParameter("@Tax", SqlDbType.Int,4),
					new SqlParameter("@Uid", SqlDbType.Int,4),
					new SqlParameter("@ItemId", SqlDbType.Int,4)};
			parameters[0].Value = (object)model.ItemName ?? DBNull.Value;
			parameters[1].Value = model.FormElementsId;
			parameters[2].Value = model.TypeId;
			parameters[3].Value = model.Tax;
			parameters[4].Value = model.Uid;
			parameters[5].Value = model.ItemId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 按条件删除数据
		/// </summary>
		public void DeleteListWhere(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from dorbefen_ContentItem ");
			// strWhere is appended without a blank check, unlike GetList, so it must be a real
			// condition such as "TypeId=3". Empty text leaves a bare WHERE that SQL Server
			// rejects.
			strSql.Append(" where "+strWhere);
			DbHelperSQL.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentItem GetModel(int ItemId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ItemId,ItemName,FormElementsId,TypeId,Tax,Uid,AddTime from dorbefen_ContentItem ");
			strSql.Append(" where ItemId=@ItemId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ItemId", SqlDbType.Int,4)			};
			parameters[0].Value = ItemId;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row returns null; a match is mapped through DataRowToModel.
			if(ds.Tables[0].Rows.Count>0)
			{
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
		public MelnoLia.Data.Model.dorbefen_ContentItem DataRowToModel(DataRow row)
		{
			MelnoLia.Data.Model.dorbefen_ContentItem model=new MelnoLia.Data.Model.dorbefen_ContentItem();
			// Each numeric and date field is parsed only when its text is non-empty, so a NULL
			// column (DBNull prints as "") keeps the model default. The row itself must be
			// non-null, because it is read without a check.
			if(row["ItemId"].ToString()!="")
			{
				model.ItemId=int.Parse(row["ItemId"].ToString());
			}
			// ItemName has no check, so NULL becomes "". A later Update then writes "" back rather
			// than NULL.
			model.ItemName=row["ItemName"].ToString();
			if(row["FormElementsId"].ToString()!="")
			{
				model.FormElementsId=int.Parse(row["FormElementsId"].ToString());
			}
			if(row["TypeId"].ToString()!="")
			{
				model.TypeId=int.Parse(row["TypeId"].ToString());
			}
			if(row["Tax"].ToString()!="")
			{
				model.Tax=int.Parse(row["Tax"].ToString());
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

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ItemId,ItemName,FormElementsId,TypeId,Tax,Uid,AddTime ");
			strSql.Append(" FROM dorbefen_ContentItem ");
			// strWhere must be non-null, because Trim is called on it. Blank text omits the WHERE
			// and returns every item.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
