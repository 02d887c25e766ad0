/*
 * Reads and writes the dorbefen_ContentType table through DbHelperSQL. Add returns the new TypeId
 * from @@IDENTITY, and Update and Delete run keyed on TypeId without reporting a result. GetModel
 * maps its single row inline instead of through a separate mapper. GetList with empty text returns
 * every row, which is how the business class's GetAllList lists all types.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_ContentType(自定义内容类型)
	/// </summary>
	public class dorbefen_ContentType
	{
		public dorbefen_ContentType()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_ContentType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_ContentType(");
			strSql.Append("TypeName,Uid,AddTime)");
			strSql.Append(" values (");
			strSql.Append("@TypeName,@Uid,@AddTime)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeName", SqlDbType.VarChar,4000),
					new SqlParameter("@Uid", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			parameters[0].Value = (object)model.TypeName ?? DBNull.Value;
			parameters[1].Value = model.Uid;
			// As with TypeName, the cast-and-?? form sends SQL NULL only when the boxed AddTime is
			// null.
			parameters[2].Value = (object)model.AddTime ?? DBNull.Value;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null from GetSingle gives 0; otherwise the identity value is converted to int.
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
		public void Update(MelnoLia.Data.Model.dorbefen_ContentType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_ContentType set ");
			// Only TypeName changes; Uid and AddTime keep their inserted values, so this method
			// cannot move a type to another Uid.
			strSql.Append("TypeName=@TypeName");
			strSql.Append(" where TypeId=@TypeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeName", SqlDbType.VarChar,4000),
					new SqlParameter("@TypeId", SqlDbType.Int,4)};
			parameters[0].Value = (object)model.TypeName ?? DBNull.Value;
			parameters[1].Value = model.TypeId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int TypeId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from dorbefen_ContentType ");
			strSql.Append(" where TypeId=@TypeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeId", SqlDbType.Int,4)			};
			parameters[0].Value = TypeId;

			// Removes only the type row. Any dorbefen_ContentItem rows whose TypeId points at it
			// are not touched here.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentType GetModel(int TypeId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 TypeId,TypeName,Uid,AddTime from dorbefen_ContentType ");
			strSql.Append(" where TypeId=@TypeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeId", SqlDbType.Int,4)			};
			parameters[0].Value = TypeId;

			// The model is built before the query but returned only when a row exists; otherwise
			// the result is null.
			MelnoLia.Data.Model.dorbefen_ContentType model=new MelnoLia.Data.Model.dorbefen_ContentType();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				if(row["TypeId"].ToString()!="")
				{
					model.TypeId=int.Parse(row["TypeId"].ToString());
				}
				// TypeName has no empty check, so NULL reads as "". The id, Uid and AddTime are
				// parsed only when their text is non-empty.
				model.TypeName=row["TypeName"].ToString();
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
			strSql.Append("select TypeId,TypeName,Uid,AddTime ");
			strSql.Append(" FROM dorbefen_ContentType ");
			// strWhere must be non-null, because Trim is called on it; blank or whitespace-only
			// text adds no WHERE.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
