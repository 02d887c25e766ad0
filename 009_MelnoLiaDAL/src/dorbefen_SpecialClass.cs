/*
 * Reads and writes rows of the dorbefen_SpecialClass table through DbHelperSQL, with parameterised
 * statements for single records. Add and Update write only spec_Name and spec_SpecialID. GetModel
 * reads the row back, including spec_AddTime. Update and Delete return nothing, so callers cannot
 * tell whether a row matched. Paged listing is passed on to the inherited GetListPage with this
 * table's name and a fixed order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.DAL.CMS;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_SpecialClass(专题分类)
	/// </summary>
	public class dorbefen_SpecialClass : BasicDAL
	{
		public dorbefen_SpecialClass()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据的时候获得ID自增长的最大值暨最新一条数据的ID+1
		/// </summary>
		public int GetMaxId()
		{
			// The next number is max(spec_ID)+1, or 1 when the table is empty.
			return DbHelperSQL.GetMaxID("spec_ID", "dorbefen_SpecialClass");
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int spec_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_SpecialClass");
			strSql.Append(" where spec_ID=@spec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@spec_ID", SqlDbType.Int,4)			};
			parameters[0].Value = spec_ID;

			// A count other than 0 means the record exists.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据(spec_AddTime 由数据库默认值填写)
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_SpecialClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_SpecialClass(");
			strSql.Append("spec_Name,spec_SpecialID)");
			strSql.Append(" values (");
			strSql.Append("@spec_Name,@spec_SpecialID)");
			// The identity query in the same batch returns the new spec_ID.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@spec_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@spec_SpecialID", SqlDbType.Int,4)};
			// spec_Name is not null-checked here. DbHelperSQL.PrepareCommand still sends a null
			// input value as NULL.
			parameters[0].Value = model.spec_Name;
			// A null spec_SpecialID is sent as NULL.
			parameters[1].Value = (object)model.spec_SpecialID ?? DBNull.Value;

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
		public void Update(MelnoLia.Model.dorbefen_SpecialClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_SpecialClass set ");
			strSql.Append("spec_Name=@spec_Name,");
			strSql.Append("spec_SpecialID=@spec_SpecialID");
			strSql.Append(" where spec_ID=@spec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@spec_ID", SqlDbType.Int,4),
					new SqlParameter("@spec_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@spec_SpecialID", SqlDbType.Int,4)};
			// Parameter order differs from the SQL text, which is harmless because parameters bind
			// by name.
			parameters[0].Value = model.spec_ID;
			parameters[1].Value = model.spec_Name;
			parameters[2].Value = (object)model.spec_SpecialID ?? DBNull.Value;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int spec_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// T-SQL allows delete without from, so this removes the row with the given spec_ID.
			strSql.Append("delete dorbefen_SpecialClass ");
			strSql.Append(" where spec_ID=@spec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@spec_ID", SqlDbType.Int,4)			};
			parameters[0].Value = spec_ID;

			// The affected row count is discarded, so deleting an absent id passes silently.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_SpecialClass GetModel(int spec_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 spec_ID,spec_Name,spec_SpecialID,spec_AddTime from dorbefen_SpecialClass ");
			strSql.Append(" where spec_ID=@spec_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@spec_ID", SqlDbType.Int,4)			};
			parameters[0].Value = spec_ID;

			MelnoLia.Model.dorbefen_SpecialClass model=new MelnoLia.Model.dorbefen_SpecialClass();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// An empty string here means the column was NULL, and the model keeps its default.
				if(ds.Tables[0].Rows[0]["spec_ID"].ToString()!="")
				{
					model.spec_ID=int.Parse(ds.Tables[0].Rows[0]["spec_ID"].ToString());
				}
				// A NULL spec_Name reads back as an empty string.
				model.spec_Name=ds.Tables[0].Rows[0]["spec_Name"].ToString();
				if(ds.Tables[0].Rows[0]["spec_SpecialID"].ToString()!="")
				{
					model.spec_SpecialID=int.Parse(ds.Tables[0].Rows[0]["spec_SpecialID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["spec_AddTime"].ToString()!="")
				{
					model.spec_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["spec_AddTime"].ToString());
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
			strSql.Append("select spec_ID,spec_Name,spec_SpecialID,spec_AddTime ");
			strSql.Append(" FROM dorbefen_SpecialClass ");
			// strWhere must be non-null. A blank value selects all rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		/// <param name="_zs">返回总页数</param>
		/// <param name="_datacount">返回总记录数</param>
		public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
		{
			// The table name and "spec_ID desc" are passed to the inherited GetListPage. The total
			// page count and the record count come back through the two ref arguments.
			return this.GetListPage("dorbefen_SpecialClass", "spec_ID desc", PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
		}
		#endregion  BasicMethod
	}
}
