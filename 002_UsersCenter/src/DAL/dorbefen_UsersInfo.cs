/*
 * Reads and writes rows of the dorbefen_UsersInfo table through the static DbHelperSQL helper,
 * mapping them to and from UsersCenter.Model.dorbefen_UsersInfo objects. Each method builds its
 * SQL text in a StringBuilder and hands it, usually with SqlParameter arrays, to one DbHelperSQL
 * call: a reader for the name and ID lookups, a DataSet for GetModel and GetList, a scalar for
 * Add, and a non-query for Update and Delete. The class holds no state of its own, so calls need
 * no particular order. The paged list is delegated to a GetListPage overload on BasicDAL with this
 * table's name and a fixed sort order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Utility;
namespace UsersCenter.DAL
{
	/// <summary>
	/// 数据访问类:dorbefen_UsersInfo
	/// </summary>
	public class dorbefen_UsersInfo:BasicDAL
	{
		/// <summary>
		/// Empty constructor; instances carry no fields, so one instance can serve any number of
		/// calls.
		/// </summary>
		public dorbefen_UsersInfo()
		{}
        /// <summary>
        /// 获取用户名称
        /// </summary>
        public String GetNameByUid(int uid)
        {
            // Stays empty when no row has this ui_ID, so callers get "" rather than null for an
            // unknown uid.
            String name = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ui_Name");
            strSql.Append(" FROM dorbefen_UsersInfo ");
            // The int is concatenated straight into the SQL text; an int always formats as digits,
            // so the text stays a plain numeric comparison.
            strSql.Append(" where ui_ID=" + uid);
            SqlDataReader dd = DbHelperSQL.ExecuteReader(strSql.ToString());
            // Every matching row is read and each one overwrites name, so if several rows shared
            // an ID the last one read would be returned.
            while (dd.Read())
            {
                name = dd[0].ToString();
            }
            // The reader is closed only after the loop has consumed every row.
            dd.Close();
            return name;
        }
        /// <summary>
        /// 根据登录名称取得UID
        /// </summary>
        /// <param name="uname">登录名称</param>
        public int GetUidByName(String uname)
        {
            // Returned unchanged as 0 when no row has this login name, which lets callers treat 0
            // as "not found".
            int id = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ui_ID");
            strSql.Append(" FROM dorbefen_UsersInfo ");
            strSql.Append(" where ui_Name=@ui_Name");
            SqlParameter[] parameters = {
					new SqlParameter("@ui_Name", SqlDbType.VarChar,4000)			};
            // A null name is sent as DBNull; under standard SQL null comparison, ui_Name = NULL
            // matches no row, so the method then returns 0.
            parameters[0].Value = (object)uname ?? DBNull.Value;
            SqlDataReader dd = DbHelperSQL.ExecuteReader(strSql.ToString(), parameters);
            while (dd.Read())
            {
                // The column value goes through its string form before conversion; with two rows
                // of the same name the last ID read wins.
                id = Convert.ToInt32(dd[0].ToString());
            }
            dd.Close();
            return id;
        }

		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Passes the key column and table name to the shared helper, which builds and runs the
		// query itself.
		return MelnoLia.Utility.DbHelperSQL.GetMaxID("ui_ID", "dorbefen_UsersInfo"); 
		}
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ui_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns the number of rows with the given ID, and DbHelperSQL.Exists turns
			// that scalar into the bool returned here.
			strSql.Append("select count(1) from dorbefen_UsersInfo");
			strSql.Append(" where ui_ID=@ui_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ui_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ui_ID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dorbefen_UsersInfo(");
			// The column list, the values list below and the parameter array must stay in the same
			// order and length (27 entries); adding a column means changing all three.
			strSql.Append("ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_Remark1,ui_Remark2,ui_AddTime)");
			strSql.Append(" values (");
			strSql.Append("@ui_Name,@ui_Password,@ui_NickName,@ui_Avatar,@ui_Span,@ui_TrueName,@ui_Sex,@ui_BirthDate,@ui_Idcard,@ui_Email,@ui_QQ,@ui_Phone,@ui_MPhone,@ui_Zone,@ui_Address,@ui_Occupation,@ui_Post,@ui_HomePage,@ui_Cip,@ui_Gold,@ui_Exp,@ui_Integral,@ui_TiWen,@ui_HuiDa,@ui_Remark1,@ui_Remark2,@ui_AddTime)");
			// Appends a second statement so that the same round trip returns the identity value
			// generated by this insert.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@ui_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Password", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_NickName", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Avatar", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Span", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_TrueName", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Sex", SqlDbType.Int,4),
					new SqlParameter("@ui_BirthDate", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Idcard", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Email", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_QQ", SqlDbType.Int,4),
					new SqlParameter("@ui_Phone", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_MPhone", SqlDbType.VarChar,50),
					new SqlParameter("@ui_Zone", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Address", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Occupation", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Post", SqlDbType.Int,4),
					new SqlParameter("@ui_HomePage", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Cip", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Gold", SqlDbType.Decimal,9),
					new SqlParameter("@ui_Exp", SqlDbType.Int,4),
					new SqlParameter("@ui_Integral", SqlDbType.Int,4),
					new SqlParameter("@ui_TiWen", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_HuiDa", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Remark1", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Remark2", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_AddTime", SqlDbType.DateTime)};
			// Each index here matches the position of the parameter in the array above; for
			// example index 6 is @ui_Sex and index 19 is @ui_Gold, so reordering one side without
			// the other sends values to the wrong columns.
			parameters[0].Value = model.ui_Name;
			parameters[1].Value = model.ui_Password;
			parameters[2].Value = model.ui_NickName;
			parameters[3].Value = model.ui_Avatar;
			parameters[4].Value = model.ui_Span;
			parameters[5].Value = model.ui_TrueName;
			parameters[6].Value = model.ui_Sex;
			parameters[7].Value = model.ui_BirthDate;
			parameters[8].Value = model.ui_Idcard;
			parameters[9].Value = model.ui_Email;
			parameters[10].Value = model.ui_QQ;
			parameters[11].Value = model.ui_Phone;
			parameters[12].Value = model.ui_MPhone;
			parameters[13].Value = model.ui_Zone;
			parameters[14].Value = model.ui_Address;
			parameters[15].Value = model.ui_Occupation;
			parameters[16].Value = model.ui_Post;
			parameters[17].Value = model.ui_HomePage;
			parameters[18].Value = model.ui_Cip;
			parameters[19].Value = model.ui_Gold;
			parameters[20].Value = model.ui_Exp;
			parameters[21].Value = model.ui_Integral;
			parameters[22].Value = model.ui_TiWen;
			parameters[23].Value = model.ui_HuiDa;
			parameters[24].Value = model.ui_Remark1;
			parameters[25].Value = model.ui_Remark2;
			parameters[26].Value = model.ui_AddTime;

			// GetSingle runs both statements and yields the first column of the first row of the
			// result, here the @@IDENTITY value.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// When no value comes back the method returns 1 instead of an ID, so callers cannot
			// tell this case from a real row with ID 1.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// The identity comes back as a numeric object and is narrowed to int; for example
				// a new row given ID 42 makes Add return 42.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ui_ID is written from the model, so any field left unset on the
			// model overwrites the stored value; loading the model with GetModel first and
			// changing only what is needed keeps the rest.
			strSql.Append("update dorbefen_UsersInfo set ");
			strSql.Append("ui_Name=@ui_Name,");
			strSql.Append("ui_Password=@ui_Password,");
			strSql.Append("ui_NickName=@ui_NickName,");
			strSql.Append("ui_Avatar=@ui_Avatar,");
			strSql.Append("ui_Span=@ui_Span,");
			strSql.Append("ui_TrueName=@ui_TrueName,");
			strSql.Append("ui_Sex=@ui_Sex,");
			strSql.Append("ui_BirthDate=@ui_BirthDate,");
			strSql.Append("ui_Idcard=@ui_Idcard,");
			strSql.Append("ui_Email=@ui_Email,");
			strSql.Append("ui_QQ=@ui_QQ,");
			strSql.Append("ui_Phone=@ui_Phone,");
			strSql.Append("ui_MPhone=@ui_MPhone,");
			strSql.Append("ui_Zone=@ui_Zone,");
			strSql.Append("ui_Address=@ui_Address,");
			strSql.Append("ui_Occupation=@ui_Occupation,");
			strSql.Append("ui_Post=@ui_Post,");
			strSql.Append("ui_HomePage=@ui_HomePage,");
			strSql.Append("ui_Cip=@ui_Cip,");
			strSql.Append("ui_Gold=@ui_Gold,");
			strSql.Append("ui_Exp=@ui_Exp,");
			strSql.Append("ui_Integral=@ui_Integral,");
			strSql.Append("ui_TiWen=@ui_TiWen,");
			strSql.Append("ui_HuiDa=@ui_HuiDa,");
			strSql.Append("ui_Remark1=@ui_Remark1,");
			strSql.Append("ui_Remark2=@ui_Remark2,");
			strSql.Append("ui_AddTime=@ui_AddTime");
			// Only the row whose ui_ID equals model.ui_ID is changed; if none matches, the
			// statement affects no rows and nothing is reported back.
			strSql.Append(" where ui_ID=@ui_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ui_ID", SqlDbType.Int,4),
					new SqlParameter("@ui_Name", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Password", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_NickName", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Avatar", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Span", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_TrueName", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Sex", SqlDbType.Int,4),
					new SqlParameter("@ui_BirthDate", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Idcard", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Email", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_QQ", SqlDbType.Int,4),
					new SqlParameter("@ui_Phone", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_MPhone", SqlDbType.VarChar,50),
					new SqlParameter("@ui_Zone", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Address", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Occupation", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Post", SqlDbType.Int,4),
					new SqlParameter("@ui_HomePage", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Cip", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Gold", SqlDbType.Decimal,9),
					new SqlParameter("@ui_Exp", SqlDbType.Int,4),
					new SqlParameter("@ui_Integral", SqlDbType.Int,4),
					new SqlParameter("@ui_TiWen", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_HuiDa", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Remark1", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_Remark2", SqlDbType.VarChar,4000),
					new SqlParameter("@ui_AddTime", SqlDbType.DateTime)};
			// Unlike Add, index 0 here is @ui_ID, which shifts every other field one place up;
			// parameters bind by name, so @ui_ID coming last in the SQL text does not matter, but
			// array index and model field must still line up.
			parameters[0].Value = model.ui_ID;
			parameters[1].Value = model.ui_Name;
			parameters[2].Value = model.ui_Password;
			parameters[3].Value = model.ui_NickName;
			parameters[4].Value = model.ui_Avatar;
			parameters[5].Value = model.ui_Span;
			parameters[6].Value = model.ui_TrueName;
			parameters[7].Value = model.ui_Sex;
			parameters[8].Value = model.ui_BirthDate;
			parameters[9].Value = model.ui_Idcard;
			parameters[10].Value = model.ui_Email;
			parameters[11].Value = model.ui_QQ;
			parameters[12].Value = model.ui_Phone;
			parameters[13].Value = model.ui_MPhone;
			parameters[14].Value = model.ui_Zone;
			parameters[15].Value = model.ui_Address;
			parameters[16].Value = model.ui_Occupation;
			parameters[17].Value = model.ui_Post;
			parameters[18].Value = model.ui_HomePage;
			parameters[19].Value = model.ui_Cip;
			parameters[20].Value = model.ui_Gold;
			parameters[21].Value = model.ui_Exp;
			parameters[22].Value = model.ui_Integral;
			parameters[23].Value = model.ui_TiWen;
			parameters[24].Value = model.ui_HuiDa;
			parameters[25].Value = model.ui_Remark1;
			parameters[26].Value = model.ui_Remark2;
			parameters[27].Value = model.ui_AddTime;

			// The affected-row count from ExecuteSql is not used, so Update gives no sign of
			// whether a row was found.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ui_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes the row with the given ID; an ID with no row leaves the table unchanged.
			strSql.Append("delete dorbefen_UsersInfo ");
			strSql.Append(" where ui_ID=@ui_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ui_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ui_ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersInfo GetModel(int ui_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to a single row, so GetModel always reads Rows[0] even if
			// the ID were not unique.
			strSql.Append("select  top 1 ui_ID,ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_Remark1,ui_Remark2,ui_AddTime from dorbefen_UsersInfo ");
			strSql.Append(" where ui_ID=@ui_ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ui_ID", SqlDbType.Int,4)			};
			parameters[0].Value = ui_ID;

			// The model is created before the query but only returned when a row was found;
			// otherwise the method returns null.
			UsersCenter.Model.dorbefen_UsersInfo model=new UsersCenter.Model.dorbefen_UsersInfo();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL becomes "" through ToString, so each nullable numeric or date
				// column is checked before parsing and otherwise keeps the model's default value.
				if(ds.Tables[0].Rows[0]["ui_ID"].ToString()!="")
				{
					model.ui_ID=int.Parse(ds.Tables[0].Rows[0]["ui_ID"].ToString());
				}
				// String columns are copied without a check, so a NULL in the database arrives on
				// the model as "" rather than null.
				model.ui_Name=ds.Tables[0].Rows[0]["ui_Name"].ToString();
				model.ui_Password=ds.Tables[0].Rows[0]["ui_Password"].ToString();
				model.ui_NickName=ds.Tables[0].Rows[0]["ui_NickName"].ToString();
				model.ui_Avatar=ds.Tables[0].Rows[0]["ui_Avatar"].ToString();
				model.ui_Span=ds.Tables[0].Rows[0]["ui_Span"].ToString();
				model.ui_TrueName=ds.Tables[0].Rows[0]["ui_TrueName"].ToString();
				if(ds.Tables[0].Rows[0]["ui_Sex"].ToString()!="")
				{
					model.ui_Sex=int.Parse(ds.Tables[0].Rows[0]["ui_Sex"].ToString());
				}
				model.ui_BirthDate=ds.Tables[0].Rows[0]["ui_BirthDate"].ToString();
				model.ui_Idcard=ds.Tables[0].Rows[0]["ui_Idcard"].ToString();
				model.ui_Email=ds.Tables[0].Rows[0]["ui_Email"].ToString();
				if(ds.Tables[0].Rows[0]["ui_QQ"].ToString()!="")
				{
					model.ui_QQ=int.Parse(ds.Tables[0].Rows[0]["ui_QQ"].ToString());
				}
				model.ui_Phone=ds.Tables[0].Rows[0]["ui_Phone"].ToString();
				// Even though ui_MPhone is a string, it is copied only when non-empty, so a NULL
				// there leaves whatever default the model sets.
				if(ds.Tables[0].Rows[0]["ui_MPhone"].ToString()!="")
				{
					model.ui_MPhone=ds.Tables[0].Rows[0]["ui_MPhone"].ToString();
				}
				model.ui_Zone=ds.Tables[0].Rows[0]["ui_Zone"].ToString();
				model.ui_Address=ds.Tables[0].Rows[0]["ui_Address"].ToString();
				model.ui_Occupation=ds.Tables[0].Rows[0]["ui_Occupation"].ToString();
				if(ds.Tables[0].Rows[0]["ui_Post"].ToString()!="")
				{
					model.ui_Post=int.Parse(ds.Tables[0].Rows[0]["ui_Post"].ToString());
				}
				model.ui_HomePage=ds.Tables[0].Rows[0]["ui_HomePage"].ToString();
				model.ui_Cip=ds.Tables[0].Rows[0]["ui_Cip"].ToString();
				if(ds.Tables[0].Rows[0]["ui_Gold"].ToString()!="")
				{
					// Money is read back through its string form and decimal.Parse, so the string
					// written by the provider has to parse under the current culture.
					model.ui_Gold=decimal.Parse(ds.Tables[0].Rows[0]["ui_Gold"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ui_Exp"].ToString()!="")
				{
					model.ui_Exp=int.Parse(ds.Tables[0].Rows[0]["ui_Exp"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ui_Integral"].ToString()!="")
				{
					model.ui_Integral=int.Parse(ds.Tables[0].Rows[0]["ui_Integral"].ToString());
				}
				model.ui_TiWen=ds.Tables[0].Rows[0]["ui_TiWen"].ToString();
				model.ui_HuiDa=ds.Tables[0].Rows[0]["ui_HuiDa"].ToString();
				model.ui_Remark1=ds.Tables[0].Rows[0]["ui_Remark1"].ToString();
				model.ui_Remark2=ds.Tables[0].Rows[0]["ui_Remark2"].ToString();
				if(ds.Tables[0].Rows[0]["ui_AddTime"].ToString()!="")
				{
					// The date is turned into a string and parsed back with DateTime.Parse, which
					// relies on the current culture reading the same format it wrote.
					model.ui_AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["ui_AddTime"].ToString());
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
			strSql.Append("select ui_ID,ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_Remark1,ui_Remark2,ui_AddTime ");
			strSql.Append(" FROM dorbefen_UsersInfo ");
			// A blank or all-whitespace filter returns every row; a null filter throws on Trim
			// before any query runs.
			if(strWhere.Trim()!="")
			{
				// The filter is appended verbatim after " where ", so it must be a complete SQL
				// condition written against this table's column names, such as "ui_Sex=1".
				strSql.Append(" where "+strWhere);
			}
			// Returns the whole result in a DataSet, with columns in the same order as the select
			// list above.
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize,int PageIndex,string strWhere,ref int _zs,ref int _datacount)
		{ return GetListPage("dorbefen_UsersInfo","ui_ID desc",PageSize,PageIndex,strWhere,ref _zs,ref _datacount); }
	}
}
