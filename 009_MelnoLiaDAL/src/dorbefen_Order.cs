/*
 * Maps rows of the dorbefen_Order table to and from MelnoLia.Model.dorbefen_Order objects through
 * SQL run by DbHelperSQL. Each method builds its own SQL text and parameter array, so the class
 * keeps no state and its methods can be called in any order. Add and Update bind the same fourteen
 * columns, and GetModel reads them back together with ord_ID and ord_AddTime. It parses the
 * numeric and date columns only when their text is non-empty. GetList differs from the others: it
 * appends the caller's where text as is and passes no parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_Order
	/// </summary>
	public class dorbefen_Order
	{
		/// <summary>
		/// Empty constructor; instances hold no fields, so one can be shared or created per call.
		/// </summary>
		public dorbefen_Order()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Passes the key column and table name to DbHelperSQL; the result for an empty table is
		// decided by that helper.
		return DbHelperSQL.GetMaxID("ord_ID", "dorbefen_Order"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ord_ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from dorbefen_Order");
			strSql.Append(" where ord_ID=@ord_ID ");
			// Size 4 matches the 4-byte SQL int type; the same single-parameter pattern is used by
			// Delete and GetModel.
			SqlParameter[] parameters = {
					new SqlParameter("@ord_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ord_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Order model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_Order(");
			// ord_ID and ord_AddTime are not inserted. The column list, the values list and the
			// parameter array below must stay in the same order, because values are bound by array
			// index.
			strSql.Append("ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon)");
			strSql.Append(" values (");
			strSql.Append("@ord_Gid,@ord_Uid,@ord_Uname,@ord_RcvName,@ord_RcvPost,@ord_RcvEmail,@ord_RcvMobile,@ord_Address,@ord_State,@ord_Amount,@ord_Remark1,@ord_Remark2,@ord_InvHead,@ord_InvCon)");
			// The batch's final select returns @@IDENTITY, the last identity value created in this
			// session, as the single scalar GetSingle reads.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ord_Gid", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_Uid", SqlDbType.Int,4),
					new SqlParameter("@ord_Uname", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvName", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvPost", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvEmail", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvMobile", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_Address", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_State", SqlDbType.Int,4),
					new SqlParameter("@ord_Amount", SqlDbType.Decimal,9),
					new SqlParameter("@ord_Remark1", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_Remark2", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_InvHead", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_InvCon", SqlDbType.VarChar,4000)};
			// Index i here must name the same column as element i of the array above; adding a
			// column means editing the insert text, the array and these assignments together.
			parameters[0].Value = model.ord_Gid;
			parameters[1].Value = model.ord_Uid;
			parameters[2].Value = model.ord_Uname;
			parameters[3].Value = model.ord_RcvName;
			parameters[4].Value = model.ord_RcvPost;
			parameters[5].Value = model.ord_RcvEmail;
			parameters[6].Value = model.ord_RcvMobile;
			parameters[7].Value = model.ord_Address;
			parameters[8].Value = model.ord_State;
			parameters[9].Value = model.ord_Amount;
			parameters[10].Value = model.ord_Remark1;
			parameters[11].Value = model.ord_Remark2;
			parameters[12].Value = model.ord_InvHead;
			parameters[13].Value = model.ord_InvCon;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// When GetSingle yields null, Add reports 1 instead of an identity value.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value, so it is converted; an identity of 57
				// returns 57, and a value above int.MaxValue would make the conversion throw.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Order model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_Order set ");
			strSql.Append("ord_Gid=@ord_Gid,");
			strSql.Append("ord_Uid=@ord_Uid,");
			strSql.Append("ord_Uname=@ord_Uname,");
			strSql.Append("ord_RcvName=@ord_RcvName,");
			strSql.Append("ord_RcvPost=@ord_RcvPost,");
			strSql.Append("ord_RcvEmail=@ord_RcvEmail,");
			strSql.Append("ord_RcvMobile=@ord_RcvMobile,");
			strSql.Append("ord_Address=@ord_Address,");
			strSql.Append("ord_State=@ord_State,");
			strSql.Append("ord_Amount=@ord_Amount,");
			strSql.Append("ord_Remark1=@ord_Remark1,");
			strSql.Append("ord_Remark2=@ord_Remark2,");
			strSql.Append("ord_InvHead=@ord_InvHead,");
			strSql.Append("ord_InvCon=@ord_InvCon");
			// Only the row whose ord_ID matches is changed; ord_AddTime is never written here, and
			// an unknown ord_ID updates no rows.
			strSql.Append(" where ord_ID=@ord_ID ");
			// Unlike Add, ord_ID is element 0 here, so every other column sits one index higher
			// than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@ord_ID", SqlDbType.Int,4),
					new SqlParameter("@ord_Gid", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_Uid", SqlDbType.Int,4),
					new SqlParameter("@ord_Uname", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvName", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvPost", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvEmail", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_RcvMobile", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_Address", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_State", SqlDbType.Int,4),
					new SqlParameter("@ord_Amount", SqlDbType.Decimal,9),
					new SqlParameter("@ord_Remark1", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_Remark2", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_InvHead", SqlDbType.VarChar,4000),
					new SqlParameter("@ord_InvCon", SqlDbType.VarChar,4000)};
			parameters[0].Value = model.ord_ID;
			parameters[1].Value = model.ord_Gid;
			parameters[2].Value = model.ord_Uid;
			parameters[3].Value = model.ord_Uname;
			parameters[4].Value = model.ord_RcvName;
			parameters[5].Value = model.ord_RcvPost;
			parameters[6].Value = model.ord_RcvEmail;
			parameters[7].Value = model.ord_RcvMobile;
			parameters[8].Value = model.ord_Address;
			parameters[9].Value = model.ord_State;
			parameters[10].Value = model.ord_Amount;
			parameters[11].Value = model.ord_Remark1;
			parameters[12].Value = model.ord_Remark2;
			parameters[13].Value = model.ord_InvHead;
			parameters[14].Value = model.ord_InvCon;

			// Nothing is returned, so a caller cannot learn from this method whether any row
			// matched.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ord_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without the FROM keyword.
			strSql.Append("delete dorbefen_Order ");
			strSql.Append(" where ord_ID=@ord_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ord_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ord_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Order GetModel(int ord_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the read to one row even if several share the ord_ID.
			strSql.Append("select  top 1 ord_ID,ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon,ord_AddTime from dorbefen_Order ");
			strSql.Append(" where ord_ID=@ord_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ord_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ord_ID;

			// The model is filled only when a row comes back; otherwise it is dropped and null is
			// returned.
			MelnoLia.Model.dorbefen_Order model=new MelnoLia.Model.dorbefen_Order();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so a NULL column fails this test and
				// the property keeps its model default instead of throwing in int.Parse.
				if(ds.Tables[0].Rows[0]["ord_ID"].ToString()!="")
				{
					model.ord_ID=int.Parse(ds.Tables[0].Rows[0]["ord_ID"].ToString());
				}
				// String columns skip the empty check, so a NULL value becomes an empty string,
				// not null.
				model.ord_Gid=ds.Tables[0].Rows[0]["ord_Gid"].ToString();
				if(ds.Tables[0].Rows[0]["ord_Uid"].ToString()!="")
				{
					model.ord_Uid=int.Parse(ds.Tables[0].Rows[0]["ord_Uid"].ToString());
				}
				model.ord_Uname=ds.Tables[0].Rows[0]["ord_Uname"].ToString();
				model.ord_RcvName=ds.Tables[0].Rows[0]["ord_RcvName"].ToString();
				model.ord_RcvPost=ds.Tables[0].Rows[0]["ord_RcvPost"].ToString();
				model.ord_RcvEmail=ds.Tables[0].Rows[0]["ord_RcvEmail"].ToString();
				model.ord_RcvMobile=ds.Tables[0].Rows[0]["ord_RcvMobile"].ToString();
				model.ord_Address=ds.Tables[0].Rows[0]["ord_Address"].ToString();
				if(ds.Tables[0].Rows[0]["ord_State"].ToString()!="")
				{
					model.ord_State=int.Parse(ds.Tables[0].Rows[0]["ord_State"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ord_Amount"].ToString()!="")
				{
					// ToString and decimal.Parse both use the current culture, so a value such as
					// 12.50 round-trips as long as the culture doesn't change between the two
					// calls.
					model.ord_Amount=decimal.Parse(ds.Tables[0].Rows[0]["ord_Amount"].ToString());
				}
				model.ord_Remark1=ds.Tables[0].Rows[0]["ord_Remark1"].ToString();
				model.ord_Remark2=ds.Tables[0].Rows[0]["ord_Remark2"].ToString();
				model.ord_InvHead=ds.Tables[0].Rows[0]["ord_InvHead"].ToString();
				model.ord_InvCon=ds.Tables[0].Rows[0]["ord_InvCon"].ToString();
				if(ds.Tables[0].Rows[0]["ord_AddTime"].ToString()!="")
				{
					// DateTime.Parse reads the text produced by the same culture's ToString, with
					// the same NULL guard as the numeric columns.
					model.ord_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ord_AddTime"].ToString());
				}
				return model;
			}
			else
			{
				// Null tells the caller that no row has this ord_ID.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ord_ID,ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon,ord_AddTime ");
			strSql.Append(" FROM dorbefen_Order ");
			// A null strWhere throws on Trim. Blank or whitespace text lists every row, and text
			// such as ord_State=1 is added after the where keyword.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This query carries no parameters; any values inside strWhere are part of the SQL
			// text itself.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		#endregion  ExtensionMethod
	}
}
