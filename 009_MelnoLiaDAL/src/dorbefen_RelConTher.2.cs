/*
 * Maps rows of dorbefen_RelConTher to MelnoLia.Model.dorbefen_RelConTher objects. Each row pairs
 * rct_KeyId with a table name in rct_ConTable, plus CustomClassId, rct_SpecialId and
 * rct_SpecialClassId. Every statement is parameterized T-SQL passed to DbHelperSQL, and the class
 * keeps no state between calls. Add and Update write the five non-key columns. GetModel and
 * GetList also read rct_AddTime, a column this class reads but never writes.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_RelConTher
	/// </summary>
	public class dorbefen_RelConTher
	{
		public dorbefen_RelConTher()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
				
		public int GetMaxId()
		{
		// Delegates to DbHelperSQL.GetMaxID with rct_ID as the column and this table's name.
		return DbHelperSQL.GetMaxID("rct_ID", "dorbefen_RelConTher"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int rct_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Only the row count matters here; DbHelperSQL.Exists reduces it to the bool that is
			// returned.
			strSql.Append("select count(1) from dorbefen_RelConTher");
			strSql.Append(" where rct_ID=@rct_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rct_ID", SqlDbType.Int,4)			};
			parameters[0].Value = rct_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_RelConTher model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_RelConTher(");
			// These five columns must line up one-to-one with the five values below; neither
			// rct_ID nor rct_AddTime is listed, so this insert does not set them.
			strSql.Append("rct_KeyId,rct_ConTable,CustomClassId,rct_SpecialId,rct_SpecialClassId)");
			strSql.Append(" values (");
			strSql.Append("@rct_KeyId,@rct_ConTable,@CustomClassId,@rct_SpecialId,@rct_SpecialClassId)");
			strSql.Append(";select @@IDENTITY");
			// rct_ConTable is the only text parameter, VarChar up to 4000; the other four are
			// 4-byte ints, and the assignments below follow this index 0 to 4 order.
			SqlParameter[] parameters = {
					new SqlParameter("@rct_KeyId", SqlDbType.Int,4),
					new SqlParameter("@rct_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@rct_SpecialId", SqlDbType.Int,4),
					new SqlParameter("@rct_SpecialClassId", SqlDbType.Int,4)};
			parameters[0].Value = model.rct_KeyId;
			parameters[1].Value = model.rct_ConTable;
			parameters[2].Value = model.CustomClassId;
			parameters[3].Value = model.rct_SpecialId;
			parameters[4].Value = model.rct_SpecialClassId;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
			    // When no scalar comes back, this method returns 1, as
			    // dorbefen_PermissionCategories.Add does.
			    return 1;
			}
			else
			{
			    // The numeric @@IDENTITY value is converted to int, so a new row with identity 7
			    // returns 7.
			    return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_RelConTher model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_RelConTher set ");
			strSql.Append("rct_KeyId=@rct_KeyId,");
			strSql.Append("rct_ConTable=@rct_ConTable,");
			strSql.Append("CustomClassId=@CustomClassId,");
			strSql.Append("rct_SpecialId=@rct_SpecialId,");
			// rct_AddTime is not in the SET list, so an update leaves that column as it was.
			strSql.Append("rct_SpecialClassId=@rct_SpecialClassId");
			strSql.Append(" where rct_ID=@rct_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rct_ID", SqlDbType.Int,4),
					new SqlParameter("@rct_KeyId", SqlDbType.Int,4),
					new SqlParameter("@rct_ConTable", SqlDbType.VarChar,4000),
					new SqlParameter("@CustomClassId", SqlDbType.Int,4),
					new SqlParameter("@rct_SpecialId", SqlDbType.Int,4),
					new SqlParameter("@rct_SpecialClassId", SqlDbType.Int,4)};
			// Index 0 holds the key rct_ID, which is used only in the where clause; indexes 1 to 5
			// follow the SET order.
			parameters[0].Value = model.rct_ID;
			parameters[1].Value = model.rct_KeyId;
			parameters[2].Value = model.rct_ConTable;
			parameters[3].Value = model.CustomClassId;
			parameters[4].Value = model.rct_SpecialId;
			parameters[5].Value = model.rct_SpecialClassId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int rct_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete dorbefen_RelConTher ");
			strSql.Append(" where rct_ID=@rct_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rct_ID", SqlDbType.Int,4)			};
			parameters[0].Value = rct_ID;

			// An unknown rct_ID affects no rows, and because the helper's result is ignored, the
			// caller gets no count back.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_RelConTher GetModel(int rct_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 rct_ID,rct_KeyId,rct_ConTable,CustomClassId,rct_SpecialId,rct_SpecialClassId,rct_AddTime from dorbefen_RelConTher ");
			strSql.Append(" where rct_ID=@rct_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@rct_ID", SqlDbType.Int,4)			};
			parameters[0].Value = rct_ID;

			MelnoLia.Model.dorbefen_RelConTher model=new MelnoLia.Model.dorbefen_RelConTher();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Zero rows means the ID was not found, and the method returns null instead of the
			// model built above.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["rct_ID"].ToString()!="")
				{
					model.rct_ID=int.Parse(ds.Tables[0].Rows[0]["rct_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rct_KeyId"].ToString()!="")
				{
					model.rct_KeyId=int.Parse(ds.Tables[0].Rows[0]["rct_KeyId"].ToString());
				}
				// rct_ConTable is copied as text without a check, so a NULL value becomes an empty
				// string.
				model.rct_ConTable=ds.Tables[0].Rows[0]["rct_ConTable"].ToString();
				if(ds.Tables[0].Rows[0]["CustomClassId"].ToString()!="")
				{
					model.CustomClassId=int.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rct_SpecialId"].ToString()!="")
				{
					model.rct_SpecialId=int.Parse(ds.Tables[0].Rows[0]["rct_SpecialId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rct_SpecialClassId"].ToString()!="")
				{
					model.rct_SpecialClassId=int.Parse(ds.Tables[0].Rows[0]["rct_SpecialClassId"].ToString());
				}
				// rct_AddTime is parsed from its current-culture text form and set only when the
				// column is not NULL.
				if(ds.Tables[0].Rows[0]["rct_AddTime"].ToString()!="")
				{
					model.rct_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["rct_AddTime"].ToString());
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
			strSql.Append("select rct_ID,rct_KeyId,rct_ConTable,CustomClassId,rct_SpecialId,rct_SpecialClassId,rct_AddTime ");
			strSql.Append(" FROM dorbefen_RelConTher ");
			// strWhere must not be null; blank text returns all rows, and anything else becomes
			// the where clause word for word.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
