/*
 * Reads and writes rows of the dorbefen_Order_Bill table as MelnoLia.Model.dorbefen_Order_Bill
 * objects. Each public method builds one SQL statement and hands it to DbHelperSQL. Exists,
 * Update, Delete and GetModel find their row by ordb_ID through a typed Int parameter, while
 * GetList takes a filter written by the caller. The class holds no state, so its methods can be
 * called in any order. Add returns the id that the database generated, which is the key the other
 * methods expect.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;//Please add references
using MelnoLia.Model;
namespace MelnoLia.DAL 
{
	/// <summary>
	/// 数据访问类:dorbefen_Order_Bill
	/// </summary>
	public class dorbefen_Order_Bill
	{
	    public dorbefen_Order_Bill()
		{}
		#region  BasicMethod



		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DbHelperSQL.GetMaxID("ordb_ID", "dorbefen_Order_Bill"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ordb_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) yields a single number, the count of rows with this id, and that result is
			// passed to DbHelperSQL.Exists.
			strSql.Append("select count(1) from dorbefen_Order_Bill");
			strSql.Append(" where ordb_ID=@ordb_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ordb_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ordb_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Order_Bill model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Order_Bill(");
			// ordb_ID and ordb_AddTime are left out of the column list, so an insert never writes
			// the model's values for them; in this class only Update writes ordb_AddTime.
			strSql.Append("ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid)");
			strSql.Append(" values (");
			strSql.Append("@ordb_Key_Id,@ordb_Key_Name,@ordb_Pcs,@ordb_Lrd_Gid)");
			// Putting select @@IDENTITY in the same batch makes the batch's single result the
			// identity value generated for the inserted row, which GetSingle reads back.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ordb_Key_Id", SqlDbType.VarChar,4000),
					new SqlParameter("@ordb_Key_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@ordb_Pcs", SqlDbType.Int,4),
					new SqlParameter("@ordb_Lrd_Gid", SqlDbType.VarChar,4000)};
			parameters[0].Value = model.ordb_Key_Id;
			parameters[1].Value = model.ordb_Key_Name;
			parameters[2].Value = model.ordb_Pcs;
			parameters[3].Value = model.ordb_Lrd_Gid;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// When GetSingle gives null, the method returns 1 rather than a row id.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a decimal, so Convert.ToInt32 turns, for example, 42
				// into the int 42; a value beyond int range would throw OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Order_Bill model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Order_Bill set ");
			strSql.Append("ordb_Key_Id=@ordb_Key_Id,");
			strSql.Append("ordb_Key_Name=@ordb_Key_Name,");
			strSql.Append("ordb_Pcs=@ordb_Pcs,");
			strSql.Append("ordb_Lrd_Gid=@ordb_Lrd_Gid,");
			strSql.Append("ordb_AddTime=@ordb_AddTime");
			strSql.Append(" where ordb_ID=@ordb_ID ");
			// Parameters bind by name, so their order need not match the SQL text. Index 0 is
			// @ordb_ID even though the key comes last in the statement, and the indexed
			// assignments below must follow this array's order.
			SqlParameter[] parameters = {
					new SqlParameter("@ordb_ID", SqlDbType.Int,4),
					new SqlParameter("@ordb_Key_Id", SqlDbType.VarChar,4000),
					new SqlParameter("@ordb_Key_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@ordb_Pcs", SqlDbType.Int,4),
					new SqlParameter("@ordb_Lrd_Gid", SqlDbType.VarChar,4000),
					new SqlParameter("@ordb_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.ordb_ID;
			parameters[1].Value = model.ordb_Key_Id;
			parameters[2].Value = model.ordb_Key_Name;
			parameters[3].Value = model.ordb_Pcs;
			parameters[4].Value = model.ordb_Lrd_Gid;
			parameters[5].Value = model.ordb_AddTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ordb_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without FROM; only the row whose ordb_ID matches is removed.
			strSql.Append("delete dorbefen_Order_Bill ");
			strSql.Append(" where ordb_ID=@ordb_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ordb_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ordb_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Order_Bill GetModel(int ordb_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 ordb_ID,ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid,ordb_AddTime from dorbefen_Order_Bill ");
			strSql.Append(" where ordb_ID=@ordb_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ordb_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ordb_ID;

			// The model is built before the query but returned only when a row comes back; with no
			// match the method returns null.
			MelnoLia.Model.dorbefen_Order_Bill model=new MelnoLia.Model.dorbefen_Order_Bill();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as DBNull, whose ToString is the empty string, so this check
				// skips parsing and leaves the model's default. The unguarded string columns below
				// receive that empty string instead.
				if(ds.Tables[0].Rows[0]["ordb_ID"].ToString()!="")
				{
					model.ordb_ID=int.Parse(ds.Tables[0].Rows[0]["ordb_ID"].ToString());
				}
				model.ordb_Key_Id=ds.Tables[0].Rows[0]["ordb_Key_Id"].ToString();
				model.ordb_Key_Name=ds.Tables[0].Rows[0]["ordb_Key_Name"].ToString();
				if(ds.Tables[0].Rows[0]["ordb_Pcs"].ToString()!="")
				{
					model.ordb_Pcs=int.Parse(ds.Tables[0].Rows[0]["ordb_Pcs"].ToString());
				}
				model.ordb_Lrd_Gid=ds.Tables[0].Rows[0]["ordb_Lrd_Gid"].ToString();
				if(ds.Tables[0].Rows[0]["ordb_AddTime"].ToString()!="")
				{
					// The date is turned into text and parsed back, so both steps use the current
					// culture's date format.
					model.ordb_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ordb_AddTime"].ToString());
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
			strSql.Append("select ordb_ID,ordb_Key_Id,ordb_Key_Name,ordb_Pcs,ordb_Lrd_Gid,ordb_AddTime ");
			strSql.Append(" FROM dorbefen_Order_Bill ");
			// If strWhere is empty or only whitespace, the list holds every row in the table; a
			// null strWhere throws NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				// strWhere is added as raw SQL text and the query runs without parameters. For
				// example, "ordb_Pcs > 5" gives "... FROM dorbefen_Order_Bill  where ordb_Pcs >
				// 5".
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
 

		#endregion  BasicMethod
	}
}
