/*
 * Data access for dorbefen_UsersGetPassword rows through DbHelperSQL with parameterized SQL. Add
 * inserts a request and returns its new identity, GetModel finds one by Guid, and Update writes
 * only the Sate column by Id. GetModel fills only Id, UserName, Email and Sate, which covers what
 * Update and the link pages read.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace PelraVio.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersGetPassword(找回密码申请)
	/// </summary>
	public class dorbefen_UsersGetPassword
	{
		public dorbefen_UsersGetPassword()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersGetPassword model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersGetPassword(");
			strSql.Append("Guid,UserName,Email,Sate,AddTime)");
			strSql.Append(" values (");
			strSql.Append("@Guid,@UserName,@Email,@Sate,@AddTime)");
			// select @@IDENTITY in the same batch hands the new row's identity value to GetSingle.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@Guid", SqlDbType.VarChar,50),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,200),
					new SqlParameter("@Sate", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.Guid;
			parameters[1].Value = model.UserName;
			parameters[2].Value = model.Email;
			parameters[3].Value = model.Sate;
			parameters[4].Value = model.AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null result from GetSingle gives 1 rather than an id.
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
		/// 按 Guid 得到一条申请，没有时为 null
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersGetPassword GetModel(string guid)
		{
			SqlParameter[] parameters = { new SqlParameter("@Guid", SqlDbType.VarChar,50) };
			// A parameter whose Value is null counts as not supplied, so a null guid becomes the
			// empty string.
			parameters[0].Value = guid ?? string.Empty;
			DataSet ds = DbHelperSQL.Query("select Id,UserName,Email,Sate from dorbefen_UsersGetPassword where Guid=@Guid", parameters);
			// No match returns null, which activpassword treats as an invalid link; when several
			// rows match, only the first is read.
			if (ds.Tables[0].Rows.Count == 0)
			{
				return null;
			}
			MelnoLia.Data.Model.dorbefen_UsersGetPassword model = new MelnoLia.Data.Model.dorbefen_UsersGetPassword();
			model.Id = SafeConvert.ToInt(ds.Tables[0].Rows[0]["Id"]);
			model.UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
			model.Email = ds.Tables[0].Rows[0]["Email"].ToString();
			model.Sate = SafeConvert.ToInt(ds.Tables[0].Rows[0]["Sate"]);
			return model;
		}
		/// <summary>
		/// 更新一条数据的状态
		/// </summary>
		public void Update(MelnoLia.Data.Model.dorbefen_UsersGetPassword model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@Sate", SqlDbType.Int,4),
					new SqlParameter("@Id", SqlDbType.Int,4)};
			parameters[0].Value = model.Sate;
			parameters[1].Value = model.Id;
			// Only Sate changes, and the row is found by Id, so the model must carry the Id that
			// GetModel loaded.
			DbHelperSQL.ExecuteSql("update dorbefen_UsersGetPassword set Sate=@Sate where Id=@Id", parameters);
		}
		#endregion  BasicMethod
	}
}
