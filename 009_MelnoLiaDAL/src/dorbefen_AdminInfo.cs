/*
 * Moves rows between the dorbefen_AdminInfo table and MelnoLia.Model.dorbefen_AdminInfo objects.
 * Each method builds SQL text in a StringBuilder, binds model fields to SqlParameter slots by
 * array index, and passes both to a static DbHelperSQL method. The class holds no state of its
 * own, so its methods can be called in any order. Reads come back either as a filled model from
 * GetModel or as a DataSet from the two GetList overloads.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_AdminInfo
	/// </summary>
	public class dorbefen_AdminInfo
	{
		public dorbefen_AdminInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperSQL.GetMaxID("adm_ID", "dorbefen_AdminInfo"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(MelnoLia.Model.dorbefen_AdminInfo model)
		{
			// The WHERE clause needs both the user name and the password to match the same row;
			// the selected columns play no part in the result, only whether rows come back.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select adm_id,adm_uname,adm_upassword from dorbefen_AdminInfo");
            strSql.Append(" where adm_uname=@adm_uname and adm_upassword=@adm_upassword");
			SqlParameter[] parameters = {
					new SqlParameter("@adm_uname", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_upassword", SqlDbType.VarChar,4000)			};
			// Values are bound by array position, so index 0 must stay the name parameter and
			// index 1 the password.
			parameters[0].Value = model.adm_UName;
			parameters[1].Value = model.adm_UPassword;
           
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int adm_ID)
        {
            StringBuilder strSql = new StringBuilder();
            // This overload counts rows by id instead of selecting them, and passes that query to
            // the same DbHelperSQL.Exists call as the model overload.
            strSql.Append("select count(1) from dorbefen_AdminInfo");
            strSql.Append(" where adm_ID=@adm_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@adm_ID", SqlDbType.Int,4)			};
            parameters[0].Value = adm_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_AdminInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_AdminInfo(");
			strSql.Append("adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@adm_UName,@adm_UPassword,@adm_Unlock,@adm_TrueName,@adm_Email,@adm_Mphone,@adm_con1,@adm_con2,@adm_AddTime)");
			// adm_ID is left out of the column list, and the appended select @@IDENTITY runs in
			// the same batch, so GetSingle receives the id generated for the new row.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@adm_UName", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_UPassword", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_Unlock", SqlDbType.Bit,1),
					new SqlParameter("@adm_TrueName", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_Email", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_Mphone", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_con1", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_con2", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_AddTime", SqlDbType.DateTime)};
			// Each index here must match the parameter array above: index 2 is the Bit for
			// adm_Unlock and index 8 the DateTime for adm_AddTime. Reordering one list without the
			// other binds values to the wrong names.
			parameters[0].Value = model.adm_UName;
			parameters[1].Value = model.adm_UPassword;
			parameters[2].Value = model.adm_Unlock;
			parameters[3].Value = model.adm_TrueName;
			parameters[4].Value = model.adm_Email;
			parameters[5].Value = model.adm_Mphone;
			parameters[6].Value = model.adm_con1;
			parameters[7].Value = model.adm_con2;
			parameters[8].Value = model.adm_AddTime;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null from GetSingle makes the method return 1 rather than a real id. Otherwise the
			// returned object is converted; for example, a decimal 42 becomes the int 42.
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
		public void Update(MelnoLia.Model.dorbefen_AdminInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dorbefen_AdminInfo set ");
			strSql.Append("adm_UName=@adm_UName,");
			strSql.Append("adm_UPassword=@adm_UPassword,");
			strSql.Append("adm_Unlock=@adm_Unlock,");
			strSql.Append("adm_TrueName=@adm_TrueName,");
			strSql.Append("adm_Email=@adm_Email,");
			strSql.Append("adm_Mphone=@adm_Mphone,");
			strSql.Append("adm_con1=@adm_con1,");
			strSql.Append("adm_con2=@adm_con2,");
			strSql.Append("adm_AddTime=@adm_AddTime");
			strSql.Append(" where adm_ID=@adm_ID ");
			// In this array @adm_ID comes first, at index 0, and is used only in the WHERE clause.
			// Every other field therefore sits one index higher than it does in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@adm_ID", SqlDbType.Int,4),
					new SqlParameter("@adm_UName", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_UPassword", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_Unlock", SqlDbType.Bit,1),
					new SqlParameter("@adm_TrueName", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_Email", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_Mphone", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_con1", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_con2", SqlDbType.VarChar,4000),
					new SqlParameter("@adm_AddTime", SqlDbType.DateTime)};
			parameters[0].Value = model.adm_ID;
			parameters[1].Value = model.adm_UName;
			parameters[2].Value = model.adm_UPassword;
			parameters[3].Value = model.adm_Unlock;
			parameters[4].Value = model.adm_TrueName;
			parameters[5].Value = model.adm_Email;
			parameters[6].Value = model.adm_Mphone;
			parameters[7].Value = model.adm_con1;
			parameters[8].Value = model.adm_con2;
			parameters[9].Value = model.adm_AddTime;

			// All nine data columns are overwritten, so a caller changing one field should start
			// from a fully loaded model, such as one from GetModel.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int adm_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// SQL Server accepts delete followed by the table name without FROM.
			strSql.Append("delete dorbefen_AdminInfo ");
			strSql.Append(" where adm_ID=@adm_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@adm_ID", SqlDbType.Int,4)			};
			parameters[0].Value = adm_ID;


			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_AdminInfo GetModel(int adm_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 adm_ID,adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime from dorbefen_AdminInfo ");
			strSql.Append(" where adm_ID=@adm_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@adm_ID", SqlDbType.Int,4)			};
			parameters[0].Value = adm_ID;

			MelnoLia.Model.dorbefen_AdminInfo model=new MelnoLia.Model.dorbefen_AdminInfo();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null rather than an empty model, so callers
			// must check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column gives an empty string from ToString, so these checks skip
				// parsing and leave the model's defaults in adm_ID, adm_Unlock and adm_AddTime.
				if(ds.Tables[0].Rows[0]["adm_ID"].ToString()!="")
				{
					model.adm_ID=int.Parse(ds.Tables[0].Rows[0]["adm_ID"].ToString());
				}
				model.adm_UName=ds.Tables[0].Rows[0]["adm_UName"].ToString();
				model.adm_UPassword=ds.Tables[0].Rows[0]["adm_UPassword"].ToString();
				if(ds.Tables[0].Rows[0]["adm_Unlock"].ToString()!="")
				{
					// Text "1" or any casing of "true" sets the flag; for example, a Boolean true
					// becomes "True", which lowercases to "true". Any other non-empty text sets it
					// to false.
					if((ds.Tables[0].Rows[0]["adm_Unlock"].ToString()=="1")||(ds.Tables[0].Rows[0]["adm_Unlock"].ToString().ToLower()=="true"))
					{
						model.adm_Unlock=true;
					}
					else
					{
						model.adm_Unlock=false;
					}
				}
				model.adm_TrueName=ds.Tables[0].Rows[0]["adm_TrueName"].ToString();
				model.adm_Email=ds.Tables[0].Rows[0]["adm_Email"].ToString();
				model.adm_Mphone=ds.Tables[0].Rows[0]["adm_Mphone"].ToString();
				model.adm_con1=ds.Tables[0].Rows[0]["adm_con1"].ToString();
				model.adm_con2=ds.Tables[0].Rows[0]["adm_con2"].ToString();
				if(ds.Tables[0].Rows[0]["adm_AddTime"].ToString()!="")
				{
					// The date goes through ToString and DateTime.Parse, and both steps use the
					// current culture's format.
					model.adm_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["adm_AddTime"].ToString());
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
			strSql.Append("select adm_ID,adm_UName,adm_UPassword,adm_Unlock,adm_TrueName,adm_Email,adm_Mphone,adm_con1,adm_con2,adm_AddTime ");
			strSql.Append(" FROM dorbefen_AdminInfo ");
			// strWhere is appended as it stands after " where ", so it must be a complete SQL
			// condition. An empty or whitespace-only string returns every row, and a null one
			// throws at Trim.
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
			// A Top of zero or less leaves out the TOP clause; Top = 5 gives "select  top 5
			// adm_id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            // Unlike the other GetList, this overload returns only five columns, leaving out the
            // name, contact and con fields.
            strSql.Append(" adm_id,adm_uname,adm_upassword,adm_unlock,adm_addtime ");
			strSql.Append(" FROM dorbefen_AdminInfo ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must hold a column expression; an empty
			// value leaves the statement ending in "order by ".
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
