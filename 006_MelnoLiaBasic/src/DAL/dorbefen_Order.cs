/*
 * Reads and writes rows of the dorbefen_Order table as MelnoLia.Data.Model.dorbefen_Order objects,
 * keyed by ord_ID, and all SQL runs through the DbHelperSQL helper. Add, Update, Delete, Exists
 * and GetModel pass their values as named SqlParameters. GetList, GetRecordCount, GetListByPage
 * and DeleteList instead append caller-built SQL text. GetModel fetches one row and converts it
 * with DataRowToModel, and callers can apply that same converter to rows of the DataSets the list
 * methods return. No fields are kept, so each call stands alone and the methods need no particular
 * order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    /// <summary>
    /// ord_ID is the key used by Exists, Update, Delete and GetModel; Add leaves it out of the
    /// insert and reads back the value the database assigned.
    /// </summary>
    public class dorbefen_Order
    {
        public dorbefen_Order()
        {
        }

        /// <summary>
        /// Passes the ord_ID column and table name to DbHelperSQL.GetMaxID and returns its value as
        /// is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("ord_ID", "dorbefen_Order");
        }

        public bool Exists(int ord_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_Order");
            builder.Append(" where ord_ID=@ord_ID");
            // The id is passed as a parameter, so the count(1) text never changes; the bool comes
            // from DbHelperSQL.Exists.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ord_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ord_ID;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Order model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Order(");
            // ord_ID is absent from both lists because the database assigns it; select @@IDENTITY
            // in the same batch sends the new key back.
            builder.Append("ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon,ord_AddTime)");
            builder.Append(" values (");
            builder.Append("@ord_Gid,@ord_Uid,@ord_Uname,@ord_RcvName,@ord_RcvPost,@ord_RcvEmail,@ord_RcvMobile,@ord_Address,@ord_State,@ord_Amount,@ord_Remark1,@ord_Remark2,@ord_InvHead,@ord_InvCon,@ord_AddTime)");
            builder.Append(";select @@IDENTITY");
            // Strings are bound as VarChar of size 4000, ord_Uid and ord_State as 4-byte Int,
            // ord_Amount as Decimal and ord_AddTime as DateTime, and the names must match the
            // placeholders in the values list.
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ord_Gid", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ord_Uname", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvName", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvPost", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvEmail", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvMobile", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_Address", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_State", SqlDbType.Int, 4),
                new SqlParameter("@ord_Amount", SqlDbType.Decimal, 9),
                new SqlParameter("@ord_Remark1", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_Remark2", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_InvHead", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_InvCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_AddTime", SqlDbType.DateTime)
            };
            // Values are set by position, so index n must stay matched to the n-th parameter
            // declared above; index 9 is @ord_Amount, for example, and moving a parameter without
            // updating these lines would write fields into other columns.
            parameterValues[0].Value = model.ord_Gid;
            parameterValues[1].Value = model.ord_Uid;
            parameterValues[2].Value = model.ord_Uname;
            parameterValues[3].Value = model.ord_RcvName;
            parameterValues[4].Value = model.ord_RcvPost;
            parameterValues[5].Value = model.ord_RcvEmail;
            parameterValues[6].Value = model.ord_RcvMobile;
            parameterValues[7].Value = model.ord_Address;
            parameterValues[8].Value = model.ord_State;
            parameterValues[9].Value = model.ord_Amount;
            parameterValues[10].Value = model.ord_Remark1;
            parameterValues[11].Value = model.ord_Remark2;
            parameterValues[12].Value = model.ord_InvHead;
            parameterValues[13].Value = model.ord_InvCon;
            parameterValues[14].Value = model.ord_AddTime;
            // The new key arrives as a numeric scalar, hence Convert.ToInt32 instead of a cast; if
            // GetSingle returns null, the method reports 0 instead of an id.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Order model)
        {
            StringBuilder builder = new StringBuilder();
            // The set list covers every column except ord_ID, ord_AddTime included, so the model
            // must carry every current value, for example as loaded by GetModel, before it is
            // saved.
            builder.Append("update dorbefen_Order set ");
            builder.Append("ord_Gid=@ord_Gid,");
            builder.Append("ord_Uid=@ord_Uid,");
            builder.Append("ord_Uname=@ord_Uname,");
            builder.Append("ord_RcvName=@ord_RcvName,");
            builder.Append("ord_RcvPost=@ord_RcvPost,");
            builder.Append("ord_RcvEmail=@ord_RcvEmail,");
            builder.Append("ord_RcvMobile=@ord_RcvMobile,");
            builder.Append("ord_Address=@ord_Address,");
            builder.Append("ord_State=@ord_State,");
            builder.Append("ord_Amount=@ord_Amount,");
            builder.Append("ord_Remark1=@ord_Remark1,");
            builder.Append("ord_Remark2=@ord_Remark2,");
            builder.Append("ord_InvHead=@ord_InvHead,");
            builder.Append("ord_InvCon=@ord_InvCon,");
            builder.Append("ord_AddTime=@ord_AddTime");
            builder.Append(" where ord_ID=@ord_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ord_Gid", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_Uid", SqlDbType.Int, 4),
                new SqlParameter("@ord_Uname", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvName", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvPost", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvEmail", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_RcvMobile", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_Address", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_State", SqlDbType.Int, 4),
                new SqlParameter("@ord_Amount", SqlDbType.Decimal, 9),
                new SqlParameter("@ord_Remark1", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_Remark2", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_InvHead", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_InvCon", SqlDbType.VarChar, 4000),
                new SqlParameter("@ord_AddTime", SqlDbType.DateTime),
                new SqlParameter("@ord_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ord_Gid;
            parameterValues[1].Value = model.ord_Uid;
            parameterValues[2].Value = model.ord_Uname;
            parameterValues[3].Value = model.ord_RcvName;
            parameterValues[4].Value = model.ord_RcvPost;
            parameterValues[5].Value = model.ord_RcvEmail;
            parameterValues[6].Value = model.ord_RcvMobile;
            parameterValues[7].Value = model.ord_Address;
            parameterValues[8].Value = model.ord_State;
            parameterValues[9].Value = model.ord_Amount;
            parameterValues[10].Value = model.ord_Remark1;
            parameterValues[11].Value = model.ord_Remark2;
            parameterValues[12].Value = model.ord_InvHead;
            parameterValues[13].Value = model.ord_InvCon;
            parameterValues[14].Value = model.ord_AddTime;
            // ord_ID fills the last parameter, index 15, and picks the row; an id with no row
            // updates nothing and returns false.
            parameterValues[15].Value = model.ord_ID;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int ord_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Order ");
            builder.Append(" where ord_ID=@ord_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ord_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ord_ID;
            // Reports true only if a row was actually removed; an unknown ord_ID gives false, not
            // an exception.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ord_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ord_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Order ");
            // The list needs at least one id; "12,15" gives where ord_ID in (12,15), and the
            // result is true when any of them was deleted.
            builder.Append(" where ord_ID in (" + ord_IDlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_Order GetModel(int ord_ID)
        {
            StringBuilder builder = new StringBuilder();
            // top 1 limits the read to one row; with no match, null is returned, so callers must
            // check before using the model.
            builder.Append("select  top 1 ord_ID,ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon,ord_AddTime from dorbefen_Order ");
            builder.Append(" where ord_ID=@ord_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ord_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = ord_ID;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Columns are looked up by name, so the row must include all sixteen order columns;
        /// GetModel and both GetList overloads select exactly these, and extra columns such as Row
        /// from GetListByPage are ignored.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Order DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Order model = new MelnoLia.Data.Model.dorbefen_Order();
            // With a null row, the caller gets a new model that holds only default values.
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, whose ToString() is empty, so the
                // empty-string check leaves numeric and date fields at their defaults; the string
                // fields have no such check and receive an empty string for NULL.
                if ((row["ord_ID"] != null) && (row["ord_ID"].ToString() != ""))
                {
                    model.ord_ID = int.Parse(row["ord_ID"].ToString());
                }
                if (row["ord_Gid"] != null)
                {
                    model.ord_Gid = row["ord_Gid"].ToString();
                }
                // ord_Uid goes through the same text-then-int.Parse path as ord_ID, so only a NULL
                // is skipped.
                if ((row["ord_Uid"] != null) && (row["ord_Uid"].ToString() != ""))
                {
                    model.ord_Uid = int.Parse(row["ord_Uid"].ToString());
                }
                if (row["ord_Uname"] != null)
                {
                    model.ord_Uname = row["ord_Uname"].ToString();
                }
                if (row["ord_RcvName"] != null)
                {
                    model.ord_RcvName = row["ord_RcvName"].ToString();
                }
                if (row["ord_RcvPost"] != null)
                {
                    model.ord_RcvPost = row["ord_RcvPost"].ToString();
                }
                if (row["ord_RcvEmail"] != null)
                {
                    model.ord_RcvEmail = row["ord_RcvEmail"].ToString();
                }
                if (row["ord_RcvMobile"] != null)
                {
                    model.ord_RcvMobile = row["ord_RcvMobile"].ToString();
                }
                if (row["ord_Address"] != null)
                {
                    model.ord_Address = row["ord_Address"].ToString();
                }
                // ord_State is parsed the same way; a NULL state leaves the model's default in
                // place.
                if ((row["ord_State"] != null) && (row["ord_State"].ToString() != ""))
                {
                    model.ord_State = int.Parse(row["ord_State"].ToString());
                }
                // ord_Amount is turned into text and back through decimal.Parse, both under the
                // current culture, so a value such as 12.50 comes back as 12.50 because the same
                // culture formats and parses it.
                if ((row["ord_Amount"] != null) && (row["ord_Amount"].ToString() != ""))
                {
                    model.ord_Amount = decimal.Parse(row["ord_Amount"].ToString());
                }
                if (row["ord_Remark1"] != null)
                {
                    model.ord_Remark1 = row["ord_Remark1"].ToString();
                }
                if (row["ord_Remark2"] != null)
                {
                    model.ord_Remark2 = row["ord_Remark2"].ToString();
                }
                if (row["ord_InvHead"] != null)
                {
                    model.ord_InvHead = row["ord_InvHead"].ToString();
                }
                if (row["ord_InvCon"] != null)
                {
                    model.ord_InvCon = row["ord_InvCon"].ToString();
                }
                // The date also round-trips through its default text form under the current
                // culture, and that form carries no fractions of a second.
                if ((row["ord_AddTime"] != null) && (row["ord_AddTime"].ToString() != ""))
                {
                    model.ord_AddTime = DateTime.Parse(row["ord_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // strWhere is a raw SQL condition without the where keyword, appended as given; blank
            // text returns every order, and null throws at Trim.
            builder.Append("select ord_ID,ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon,ord_AddTime ");
            builder.Append(" FROM dorbefen_Order ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            // A Top of 0 or below leaves out the top clause; Top 20 makes the query begin with
            // select top 20.
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" ord_ID,ord_Gid,ord_Uid,ord_Uname,ord_RcvName,ord_RcvPost,ord_RcvEmail,ord_RcvMobile,ord_Address,ord_State,ord_Amount,ord_Remark1,ord_Remark2,ord_InvHead,ord_InvCon,ord_AddTime ");
            builder.Append(" FROM dorbefen_Order ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder follows order by in every case, so it must hold at least one column, such
            // as "ord_AddTime desc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Shares GetList's where handling, so the same strWhere yields a count that matches the
        /// rows GetList returns; a null scalar becomes 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_Order ");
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
        /// Pages are picked by row number: both bounds are 1-based and inclusive, so rows 41 to 60
        /// are page 3 at 20 per page, and GetRecordCount with the same strWhere gives the total for
        /// working out the number of pages.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // T. is placed only before the start of orderby: "ord_Amount desc" gives order by
                // T.ord_Amount desc.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // With no orderby, the highest ord_ID is numbered 1.
                builder.Append("order by T.ord_ID desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_Order T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // Filtering happens inside the subquery, so numbering covers only matching orders
                // and the pages have no gaps.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both bounds are written into the text as integers; if startIndex exceeds endIndex,
            // between matches nothing and no rows come back.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
