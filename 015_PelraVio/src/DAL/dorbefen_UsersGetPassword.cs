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
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		#endregion  BasicMethod
	}
}
