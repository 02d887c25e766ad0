/*
 * Maps rows of the dorbefen_UsersInfo table, thirty columns keyed by a database-generated ui_ID,
 * to and from its model through DbHelperSQL. Add and Update bind every column as a typed
 * SqlParameter whose value is filled by array index, so the SQL column list, the parameter array
 * and the index assignments have to stay in step. GetModel and both GetList overloads select the
 * same thirty columns that DataRowToModel reads by name, while the list, count, paging and
 * DeleteList methods paste caller-supplied SQL fragments into the statement. No state is kept
 * between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersInfo
    {
        public dorbefen_UsersInfo()
        {
        }

        /// <summary>
        /// Only forwards the key column and table name to DbHelperSQL.GetMaxID; nothing else in
        /// this class calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ui_ID", "dorbefen_UsersInfo");
        }

        /// <summary>
        /// Runs a count query on the bound ui_ID; the result is whatever DbHelperSQL.Exists
        /// concludes from that count.
        /// </summary>
        public bool Exists(int ui_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_UsersInfo");
            builder.Append(" where ui_ID=@ui_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ui_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ui_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersInfo model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersInfo(");
            // The column list and the values list pair up by position. The array is matched to the
            // SQL by parameter name, yet the model values below go in by index, so inserting an
            // entry mid-array shifts every later index.
            builder.Append("ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_State,ui_Remark1,ui_Remark2,ui_AddTime,ui_UpTime)");
            builder.Append(" values (");
            builder.Append("@ui_Name,@ui_Password,@ui_NickName,@ui_Avatar,@ui_Span,@ui_TrueName,@ui_Sex,@ui_BirthDate,@ui_Idcard,@ui_Email,@ui_QQ,@ui_Phone,@ui_MPhone,@ui_Zone,@ui_Address,@ui_Occupation,@ui_Post,@ui_HomePage,@ui_Cip,@ui_Gold,@ui_Exp,@ui_Integral,@ui_TiWen,@ui_HuiDa,@ui_State,@ui_Remark1,@ui_Remark2,@ui_AddTime,@ui_UpTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ui_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Password", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_NickName", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Avatar", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Span", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_TrueName", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Sex", SqlDbType.Int, 4),
                new SqlParameter("@ui_BirthDate", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Idcard", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_QQ", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Phone", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_MPhone", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Zone", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Address", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Occupation", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Post", SqlDbType.Int, 4),
                new SqlParameter("@ui_HomePage", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Cip", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Gold", SqlDbType.Decimal, 9),
                new SqlParameter("@ui_Exp", SqlDbType.Int, 4),
                new SqlParameter("@ui_Integral", SqlDbType.Int, 4),
                new SqlParameter("@ui_TiWen", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_HuiDa", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_State", SqlDbType.Int, 4),
                new SqlParameter("@ui_Remark1", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Remark2", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ui_UpTime", SqlDbType.DateTime)
            };
            // Index map: 0 ui_Name through 5 ui_TrueName, 6 ui_Sex as int, 7 ui_BirthDate as text,
            // 16 ui_Post as int, 19 ui_Gold as decimal, 20 and 21 ui_Exp and ui_Integral, 24
            // ui_State, 27 and 28 the two timestamps.
            parameterValues[0].Value = model.ui_Name;
            parameterValues[1].Value = model.ui_Password;
            parameterValues[2].Value = model.ui_NickName;
            parameterValues[3].Value = model.ui_Avatar;
            parameterValues[4].Value = model.ui_Span;
            parameterValues[5].Value = model.ui_TrueName;
            parameterValues[6].Value = model.ui_Sex;
            // ui_BirthDate travels as VarChar, so the model's string is stored unchanged, and
            // DataRowToModel reads it back as a string.
            parameterValues[7].Value = model.ui_BirthDate;
            parameterValues[8].Value = model.ui_Idcard;
            parameterValues[9].Value = model.ui_Email;
            parameterValues[10].Value = model.ui_QQ;
            parameterValues[11].Value = model.ui_Phone;
            parameterValues[12].Value = model.ui_MPhone;
            parameterValues[13].Value = model.ui_Zone;
            parameterValues[14].Value = model.ui_Address;
            parameterValues[15].Value = model.ui_Occupation;
            parameterValues[16].Value = model.ui_Post;
            parameterValues[17].Value = model.ui_HomePage;
            parameterValues[18].Value = model.ui_Cip;
            parameterValues[19].Value = model.ui_Gold;
            parameterValues[20].Value = model.ui_Exp;
            parameterValues[21].Value = model.ui_Integral;
            parameterValues[22].Value = model.ui_TiWen;
            parameterValues[23].Value = model.ui_HuiDa;
            parameterValues[24].Value = model.ui_State;
            parameterValues[25].Value = model.ui_Remark1;
            parameterValues[26].Value = model.ui_Remark2;
            // Neither timestamp is filled in here; both come straight from the model, so the
            // caller sets ui_AddTime and ui_UpTime before Add.
            parameterValues[27].Value = model.ui_AddTime;
            parameterValues[28].Value = model.ui_UpTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Rewrites every column, ui_Password and ui_AddTime included, of the row whose ui_ID
        /// equals model.ui_ID. A hand-built model with only some fields set overwrites the rest
        /// with its defaults, so read it with GetModel, change fields, then pass it back. Returns
        /// true only when ExecuteSql returns a positive number.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersInfo model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_UsersInfo set ");
            builder.Append("ui_Name=@ui_Name,");
            builder.Append("ui_Password=@ui_Password,");
            builder.Append("ui_NickName=@ui_NickName,");
            builder.Append("ui_Avatar=@ui_Avatar,");
            builder.Append("ui_Span=@ui_Span,");
            builder.Append("ui_TrueName=@ui_TrueName,");
            builder.Append("ui_Sex=@ui_Sex,");
            builder.Append("ui_BirthDate=@ui_BirthDate,");
            builder.Append("ui_Idcard=@ui_Idcard,");
            builder.Append("ui_Email=@ui_Email,");
            builder.Append("ui_QQ=@ui_QQ,");
            builder.Append("ui_Phone=@ui_Phone,");
            builder.Append("ui_MPhone=@ui_MPhone,");
            builder.Append("ui_Zone=@ui_Zone,");
            builder.Append("ui_Address=@ui_Address,");
            builder.Append("ui_Occupation=@ui_Occupation,");
            builder.Append("ui_Post=@ui_Post,");
            builder.Append("ui_HomePage=@ui_HomePage,");
            builder.Append("ui_Cip=@ui_Cip,");
            builder.Append("ui_Gold=@ui_Gold,");
            builder.Append("ui_Exp=@ui_Exp,");
            builder.Append("ui_Integral=@ui_Integral,");
            builder.Append("ui_TiWen=@ui_TiWen,");
            builder.Append("ui_HuiDa=@ui_HuiDa,");
            builder.Append("ui_State=@ui_State,");
            builder.Append("ui_Remark1=@ui_Remark1,");
            builder.Append("ui_Remark2=@ui_Remark2,");
            builder.Append("ui_AddTime=@ui_AddTime,");
            builder.Append("ui_UpTime=@ui_UpTime");
            // The key appears only in the WHERE clause and never in the SET list, so Update cannot
            // change a row's ui_ID.
            builder.Append(" where ui_ID=@ui_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ui_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Password", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_NickName", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Avatar", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Span", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_TrueName", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Sex", SqlDbType.Int, 4),
                new SqlParameter("@ui_BirthDate", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Idcard", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_QQ", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Phone", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_MPhone", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Zone", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Address", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Occupation", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Post", SqlDbType.Int, 4),
                new SqlParameter("@ui_HomePage", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Cip", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Gold", SqlDbType.Decimal, 9),
                new SqlParameter("@ui_Exp", SqlDbType.Int, 4),
                new SqlParameter("@ui_Integral", SqlDbType.Int, 4),
                new SqlParameter("@ui_TiWen", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_HuiDa", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_State", SqlDbType.Int, 4),
                new SqlParameter("@ui_Remark1", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_Remark2", SqlDbType.VarChar, 4000),
                new SqlParameter("@ui_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ui_UpTime", SqlDbType.DateTime),
                new SqlParameter("@ui_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ui_Name;
            parameterValues[1].Value = model.ui_Password;
            parameterValues[2].Value = model.ui_NickName;
            parameterValues[3].Value = model.ui_Avatar;
            parameterValues[4].Value = model.ui_Span;
            parameterValues[5].Value = model.ui_TrueName;
            parameterValues[6].Value = model.ui_Sex;
            parameterValues[7].Value = model.ui_BirthDate;
            parameterValues[8].Value = model.ui_Idcard;
            parameterValues[9].Value = model.ui_Email;
            parameterValues[10].Value = model.ui_QQ;
            parameterValues[11].Value = model.ui_Phone;
            parameterValues[12].Value = model.ui_MPhone;
            parameterValues[13].Value = model.ui_Zone;
            parameterValues[14].Value = model.ui_Address;
            parameterValues[15].Value = model.ui_Occupation;
            parameterValues[16].Value = model.ui_Post;
            parameterValues[17].Value = model.ui_HomePage;
            parameterValues[18].Value = model.ui_Cip;
            parameterValues[19].Value = model.ui_Gold;
            parameterValues[20].Value = model.ui_Exp;
            parameterValues[21].Value = model.ui_Integral;
            parameterValues[22].Value = model.ui_TiWen;
            parameterValues[23].Value = model.ui_HuiDa;
            parameterValues[24].Value = model.ui_State;
            parameterValues[25].Value = model.ui_Remark1;
            parameterValues[26].Value = model.ui_Remark2;
            parameterValues[27].Value = model.ui_AddTime;
            parameterValues[28].Value = model.ui_UpTime;
            // Index 29 is the extra @ui_ID entry at the end of the array; indexes 0 to 28 match
            // Add exactly.
            parameterValues[29].Value = model.ui_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes the row with this key through a bound parameter; true only when ExecuteSql
        /// returns a positive number.
        /// </summary>
        public bool Delete(int ui_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersInfo ");
            builder.Append(" where ui_ID=@ui_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ui_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ui_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ui_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ui_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_UsersInfo ");
            // Example: "12,15" gives where ui_ID in (12,15); an empty string leaves in (), which
            // SQL Server rejects as a syntax error.
            builder.Append(" where ui_ID in (" + ui_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// top 1 on the key returns at most one row; null when none matches, otherwise that row
        /// goes through DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersInfo GetModel(int ui_ID)
        {
            StringBuilder builder = new StringBuilder();
            // This column list has to keep every name DataRowToModel reads, since a missing column
            // makes the DataRow indexer throw.
            builder.Append("select  top 1 ui_ID,ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_State,ui_Remark1,ui_Remark2,ui_AddTime,ui_UpTime from dorbefen_UsersInfo ");
            builder.Append(" where ui_ID=@ui_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ui_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ui_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Fills a new model by column name; a null row returns it with only defaults. A NULL cell
        /// is DBNull, whose ToString is empty, so numeric and date fields are set only when that
        /// text is non-empty and otherwise keep their defaults, while text fields turn NULL into an
        /// empty string.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersInfo DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_UsersInfo model = new MelnoLia.Data.Model.dorbefen_UsersInfo();
            if (row != null)
            {
                // The int fields ui_ID, ui_Sex, ui_Post, ui_Exp, ui_Integral and ui_State all
                // follow this pattern: check for non-empty text, then int.Parse it.
                if ((row["ui_ID"] != null) && (row["ui_ID"].ToString() != ""))
                {
                    model.ui_ID = int.Parse(row["ui_ID"].ToString());
                }
                if (row["ui_Name"] != null)
                {
                    model.ui_Name = row["ui_Name"].ToString();
                }
                if (row["ui_Password"] != null)
                {
                    model.ui_Password = row["ui_Password"].ToString();
                }
                if (row["ui_NickName"] != null)
                {
                    model.ui_NickName = row["ui_NickName"].ToString();
                }
                if (row["ui_Avatar"] != null)
                {
                    model.ui_Avatar = row["ui_Avatar"].ToString();
                }
                if (row["ui_Span"] != null)
                {
                    model.ui_Span = row["ui_Span"].ToString();
                }
                if (row["ui_TrueName"] != null)
                {
                    model.ui_TrueName = row["ui_TrueName"].ToString();
                }
                if ((row["ui_Sex"] != null) && (row["ui_Sex"].ToString() != ""))
                {
                    model.ui_Sex = int.Parse(row["ui_Sex"].ToString());
                }
                // ui_BirthDate is a string in this mapping, so no date parsing happens here,
                // unlike ui_AddTime and ui_UpTime.
                if (row["ui_BirthDate"] != null)
                {
                    model.ui_BirthDate = row["ui_BirthDate"].ToString();
                }
                if (row["ui_Idcard"] != null)
                {
                    model.ui_Idcard = row["ui_Idcard"].ToString();
                }
                if (row["ui_Email"] != null)
                {
                    model.ui_Email = row["ui_Email"].ToString();
                }
                if (row["ui_QQ"] != null)
                {
                    model.ui_QQ = row["ui_QQ"].ToString();
                }
                if (row["ui_Phone"] != null)
                {
                    model.ui_Phone = row["ui_Phone"].ToString();
                }
                if (row["ui_MPhone"] != null)
                {
                    model.ui_MPhone = row["ui_MPhone"].ToString();
                }
                if (row["ui_Zone"] != null)
                {
                    model.ui_Zone = row["ui_Zone"].ToString();
                }
                if (row["ui_Address"] != null)
                {
                    model.ui_Address = row["ui_Address"].ToString();
                }
                if (row["ui_Occupation"] != null)
                {
                    model.ui_Occupation = row["ui_Occupation"].ToString();
                }
                if ((row["ui_Post"] != null) && (row["ui_Post"].ToString() != ""))
                {
                    model.ui_Post = int.Parse(row["ui_Post"].ToString());
                }
                if (row["ui_HomePage"] != null)
                {
                    model.ui_HomePage = row["ui_HomePage"].ToString();
                }
                if (row["ui_Cip"] != null)
                {
                    model.ui_Cip = row["ui_Cip"].ToString();
                }
                // ui_Gold is the one decimal field: its cell is printed and parsed back with
                // decimal.Parse, both under the current culture.
                if ((row["ui_Gold"] != null) && (row["ui_Gold"].ToString() != ""))
                {
                    model.ui_Gold = decimal.Parse(row["ui_Gold"].ToString());
                }
                if ((row["ui_Exp"] != null) && (row["ui_Exp"].ToString() != ""))
                {
                    model.ui_Exp = int.Parse(row["ui_Exp"].ToString());
                }
                if ((row["ui_Integral"] != null) && (row["ui_Integral"].ToString() != ""))
                {
                    model.ui_Integral = int.Parse(row["ui_Integral"].ToString());
                }
                if (row["ui_TiWen"] != null)
                {
                    model.ui_TiWen = row["ui_TiWen"].ToString();
                }
                if (row["ui_HuiDa"] != null)
                {
                    model.ui_HuiDa = row["ui_HuiDa"].ToString();
                }
                if ((row["ui_State"] != null) && (row["ui_State"].ToString() != ""))
                {
                    model.ui_State = int.Parse(row["ui_State"].ToString());
                }
                if (row["ui_Remark1"] != null)
                {
                    model.ui_Remark1 = row["ui_Remark1"].ToString();
                }
                if (row["ui_Remark2"] != null)
                {
                    model.ui_Remark2 = row["ui_Remark2"].ToString();
                }
                // Timestamps are printed and reparsed under the current culture; a NULL time
                // leaves the model's default in place.
                if ((row["ui_AddTime"] != null) && (row["ui_AddTime"].ToString() != ""))
                {
                    model.ui_AddTime = DateTime.Parse(row["ui_AddTime"].ToString());
                }
                if ((row["ui_UpTime"] != null) && (row["ui_UpTime"].ToString() != ""))
                {
                    model.ui_UpTime = DateTime.Parse(row["ui_UpTime"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere follows where verbatim, e.g. "ui_State=1"; a blank or all-space string returns
        /// the whole table, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ui_ID,ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_State,ui_Remark1,ui_Remark2,ui_AddTime,ui_UpTime ");
            builder.Append(" FROM dorbefen_UsersInfo ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top above 0 adds TOP n, and 0 or less returns all matches. order by is always written,
        /// so filedOrder must be a non-empty ordering expression. Example: Top 10, strWhere
        /// "ui_State=1", filedOrder "ui_Integral desc" gives the ten rows with ui_State 1 and the
        /// highest ui_Integral.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ui_ID,ui_Name,ui_Password,ui_NickName,ui_Avatar,ui_Span,ui_TrueName,ui_Sex,ui_BirthDate,ui_Idcard,ui_Email,ui_QQ,ui_Phone,ui_MPhone,ui_Zone,ui_Address,ui_Occupation,ui_Post,ui_HomePage,ui_Cip,ui_Gold,ui_Exp,ui_Integral,ui_TiWen,ui_HuiDa,ui_State,ui_Remark1,ui_Remark2,ui_AddTime,ui_UpTime ");
            builder.Append(" FROM dorbefen_UsersInfo ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts rows matching strWhere under the same blank and null rules as GetList; returns 0
        /// when GetSingle returns null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_UsersInfo ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// ROW_NUMBER numbers the filtered rows from 1 in the requested order, ui_ID descending
        /// when orderby is blank, and the outer query keeps startIndex through endIndex inclusive.
        /// Example: 20 rows per page, page 2 means startIndex 21 and endIndex 40. Each row holds
        /// the extra Row column plus every column from T.*, so DataRowToModel can read it.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the start of orderby gets the T. prefix: "ui_AddTime desc" becomes
                // T.ui_AddTime desc.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.ui_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_UsersInfo T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // Filtering inside the subquery makes the row numbers count only matching rows, so
                // consecutive pages leave no gaps.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both bounds are ints formatted into the text; a startIndex above endIndex matches
            // nothing and yields an empty page.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
