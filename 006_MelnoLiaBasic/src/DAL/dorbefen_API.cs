/*
 * Reads and writes rows of the dorbefen_API table, whose eighteen data columns plus Id map onto
 * MelnoLia.Data.Model.dorbefen_API, and hands each statement to DbHelperSQL. Add, Update, Delete,
 * Exists and GetModel work on one row and bind their values as typed SqlParameters. GetList,
 * GetRecordCount and GetListByPage insert the caller's where and order text directly into the SQL.
 * GetModel converts its row inline instead of through a separate mapper, so a new column must be
 * added by hand to the insert, the update, the select lists in GetModel and both GetList
 * overloads, and that inline mapping. The class has no fields, so no state passes between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_API
    {
        public dorbefen_API()
        {
        }

        /// <summary>
        /// Passes the Id column and the dorbefen_API table name to DbHelperSQL.GetMaxID; that
        /// helper decides how the number is derived.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("Id", "dorbefen_API");
        }

        /// <summary>
        /// Counts the rows whose Id equals the argument, bound as a 4-byte Int, and returns
        /// DbHelperSQL.Exists's verdict on that count.
        /// </summary>
        public bool Exists(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_API");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_API model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_API(");
            builder.Append("Name,EnName,Con,UseType,KeyTable,ShowColum,InputColum,IsDomain,IsIpList,StaticWhere,RequestMode,CallInt,NoRepeatColumList,NoDataCoumList,ReturnData,AdminId,AddTime,UpTime)");
            builder.Append(" values (");
            builder.Append("@Name,@EnName,@Con,@UseType,@KeyTable,@ShowColum,@InputColum,@IsDomain,@IsIpList,@StaticWhere,@RequestMode,@CallInt,@NoRepeatColumList,@NoDataCoumList,@ReturnData,@AdminId,@AddTime,@UpTime)");
            builder.Append(";select @@IDENTITY");
            // Parameters are matched to values by position, indices 0 to 17 in column order; 0x10
            // and 0x11 are 16 and 17, which are AddTime and UpTime. RequestMode and CallInt are
            // declared Float with size 8. UseType, ReturnData and AdminId are 4-byte Int. The
            // other text columns, IsDomain and IsIpList included, are VarChar with size 0xfa0
            // (4000).
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Name", SqlDbType.VarChar, 0xfa0), new SqlParameter("@EnName", SqlDbType.VarChar, 0xfa0), new SqlParameter("@Con", SqlDbType.VarChar, 0xfa0), new SqlParameter("@UseType", SqlDbType.Int, 4), new SqlParameter("@KeyTable", SqlDbType.VarChar, 0xfa0), new SqlParameter("@ShowColum", SqlDbType.VarChar, 0xfa0), new SqlParameter("@InputColum", SqlDbType.VarChar, 0xfa0), new SqlParameter("@IsDomain", SqlDbType.VarChar, 0xfa0), new SqlParameter("@IsIpList", SqlDbType.VarChar, 0xfa0), new SqlParameter("@StaticWhere", SqlDbType.VarChar, 0xfa0), new SqlParameter("@RequestMode", SqlDbType.Float, 8), new SqlParameter("@CallInt", SqlDbType.Float, 8), new SqlParameter("@NoRepeatColumList", SqlDbType.VarChar, 0xfa0), new SqlParameter("@NoDataCoumList", SqlDbType.VarChar, 0xfa0), new SqlParameter("@ReturnData", SqlDbType.Int, 4), new SqlParameter("@AdminId", SqlDbType.Int, 4), new SqlParameter("@AddTime", SqlDbType.DateTime), new SqlParameter("@UpTime", SqlDbType.DateTime) };
            parameterValues[0].Value = model.Name;
            parameterValues[1].Value = model.EnName;
            parameterValues[2].Value = model.Con;
            parameterValues[3].Value = model.UseType;
            parameterValues[4].Value = model.KeyTable;
            parameterValues[5].Value = model.ShowColum;
            parameterValues[6].Value = model.InputColum;
            parameterValues[7].Value = model.IsDomain;
            parameterValues[8].Value = model.IsIpList;
            parameterValues[9].Value = model.StaticWhere;
            parameterValues[10].Value = model.RequestMode;
            parameterValues[11].Value = model.CallInt;
            parameterValues[12].Value = model.NoRepeatColumList;
            parameterValues[13].Value = model.NoDataCoumList;
            parameterValues[14].Value = model.ReturnData;
            parameterValues[15].Value = model.AdminId;
            parameterValues[0x10].Value = model.AddTime;
            parameterValues[0x11].Value = model.UpTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all eighteen data columns, AddTime and AdminId included, on the row whose Id
        /// equals model.Id, writing whatever the model holds. Returns true when at least one row
        /// was affected and false when no row has that Id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_API model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_API set ");
            builder.Append("Name=@Name,");
            builder.Append("EnName=@EnName,");
            builder.Append("Con=@Con,");
            builder.Append("UseType=@UseType,");
            builder.Append("KeyTable=@KeyTable,");
            builder.Append("ShowColum=@ShowColum,");
            builder.Append("InputColum=@InputColum,");
            builder.Append("IsDomain=@IsDomain,");
            builder.Append("IsIpList=@IsIpList,");
            builder.Append("StaticWhere=@StaticWhere,");
            builder.Append("RequestMode=@RequestMode,");
            builder.Append("CallInt=@CallInt,");
            builder.Append("NoRepeatColumList=@NoRepeatColumList,");
            builder.Append("NoDataCoumList=@NoDataCoumList,");
            builder.Append("ReturnData=@ReturnData,");
            builder.Append("AdminId=@AdminId,");
            builder.Append("AddTime=@AddTime,");
            builder.Append("UpTime=@UpTime");
            builder.Append(" where Id=@Id");
            // @Id is appended last, at index 0x12 (18), so it only selects the row and is never
            // itself changed.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Name", SqlDbType.VarChar, 0xfa0), new SqlParameter("@EnName", SqlDbType.VarChar, 0xfa0), new SqlParameter("@Con", SqlDbType.VarChar, 0xfa0), new SqlParameter("@UseType", SqlDbType.Int, 4), new SqlParameter("@KeyTable", SqlDbType.VarChar, 0xfa0), new SqlParameter("@ShowColum", SqlDbType.VarChar, 0xfa0), new SqlParameter("@InputColum", SqlDbType.VarChar, 0xfa0), new SqlParameter("@IsDomain", SqlDbType.VarChar, 0xfa0), new SqlParameter("@IsIpList", SqlDbType.VarChar, 0xfa0), new SqlParameter("@StaticWhere", SqlDbType.VarChar, 0xfa0), new SqlParameter("@RequestMode", SqlDbType.Float, 8), new SqlParameter("@CallInt", SqlDbType.Float, 8), new SqlParameter("@NoRepeatColumList", SqlDbType.VarChar, 0xfa0), new SqlParameter("@NoDataCoumList", SqlDbType.VarChar, 0xfa0), new SqlParameter("@ReturnData", SqlDbType.Int, 4), new SqlParameter("@AdminId", SqlDbType.Int, 4), new SqlParameter("@AddTime", SqlDbType.DateTime), new SqlParameter("@UpTime", SqlDbType.DateTime), new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = model.Name;
            parameterValues[1].Value = model.EnName;
            parameterValues[2].Value = model.Con;
            parameterValues[3].Value = model.UseType;
            parameterValues[4].Value = model.KeyTable;
            parameterValues[5].Value = model.ShowColum;
            parameterValues[6].Value = model.InputColum;
            parameterValues[7].Value = model.IsDomain;
            parameterValues[8].Value = model.IsIpList;
            parameterValues[9].Value = model.StaticWhere;
            parameterValues[10].Value = model.RequestMode;
            parameterValues[11].Value = model.CallInt;
            parameterValues[12].Value = model.NoRepeatColumList;
            parameterValues[13].Value = model.NoDataCoumList;
            parameterValues[14].Value = model.ReturnData;
            parameterValues[15].Value = model.AdminId;
            parameterValues[0x10].Value = model.AddTime;
            parameterValues[0x11].Value = model.UpTime;
            // This assignment must stay at index 0x12 to match @Id's position in the array above;
            // shifting either one would bind a data column to the where clause.
            parameterValues[0x12].Value = model.Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the row with the given Id; true means a row was deleted and false means none
        /// matched.
        /// </summary>
        public bool Delete(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_API ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every row whose Id appears in a comma-separated list such as "12, 15", using one
        /// statement.
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            List<string> ids = new List<string>();
            // A null list becomes "", and splitting "" yields one empty piece. So null, "", a
            // trailing comma or any non-integer piece makes TryParse fail, and the method returns
            // false before any SQL runs.
            foreach (string item in (Idlist ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(item.Trim(), out id))
                {
                    return false;
                }
                // Each piece is written back from the parsed int, so " 015" becomes "15" and only
                // integer text reaches the IN list.
                ids.Add(id.ToString());
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_API ");
            // For "12, 15" this builds "delete from dorbefen_API  where Id in (12,15)"; the result
            // is true when at least one listed row was deleted.
            builder.Append(" where Id in (" + string.Join(",", ids.ToArray()) + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs a parameterized top 1 select on Id and copies the first row into a model field by
        /// field. Returns null when no row matches.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_API GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Id,Name,EnName,Con,UseType,KeyTable,ShowColum,InputColum,IsDomain,IsIpList,StaticWhere,RequestMode,CallInt,NoRepeatColumList,NoDataCoumList,ReturnData,AdminId,AddTime,UpTime from dorbefen_API ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            // The model is created before the query runs but is returned only when a row is found.
            MelnoLia.Data.Model.dorbefen_API dorbefen_api = new MelnoLia.Data.Model.dorbefen_API();
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                // Every column, text columns included, is copied only when it is non-null and its
                // ToString text is non-empty. So a DBNull or empty-string value leaves the
                // property at the model's default, whereas Area's DataRowToModel turns DBNull text
                // into "".
                if ((dataSet.Tables[0].Rows[0]["Id"] != null) && (dataSet.Tables[0].Rows[0]["Id"].ToString() != ""))
                {
                    dorbefen_api.Id = int.Parse(dataSet.Tables[0].Rows[0]["Id"].ToString());
                }
                if ((dataSet.Tables[0].Rows[0]["Name"] != null) && (dataSet.Tables[0].Rows[0]["Name"].ToString() != ""))
                {
                    dorbefen_api.Name = dataSet.Tables[0].Rows[0]["Name"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["EnName"] != null) && (dataSet.Tables[0].Rows[0]["EnName"].ToString() != ""))
                {
                    dorbefen_api.EnName = dataSet.Tables[0].Rows[0]["EnName"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["Con"] != null) && (dataSet.Tables[0].Rows[0]["Con"].ToString() != ""))
                {
                    dorbefen_api.Con = dataSet.Tables[0].Rows[0]["Con"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["UseType"] != null) && (dataSet.Tables[0].Rows[0]["UseType"].ToString() != ""))
                {
                    dorbefen_api.UseType = int.Parse(dataSet.Tables[0].Rows[0]["UseType"].ToString());
                }
                if ((dataSet.Tables[0].Rows[0]["KeyTable"] != null) && (dataSet.Tables[0].Rows[0]["KeyTable"].ToString() != ""))
                {
                    dorbefen_api.KeyTable = dataSet.Tables[0].Rows[0]["KeyTable"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["ShowColum"] != null) && (dataSet.Tables[0].Rows[0]["ShowColum"].ToString() != ""))
                {
                    dorbefen_api.ShowColum = dataSet.Tables[0].Rows[0]["ShowColum"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["InputColum"] != null) && (dataSet.Tables[0].Rows[0]["InputColum"].ToString() != ""))
                {
                    dorbefen_api.InputColum = dataSet.Tables[0].Rows[0]["InputColum"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["IsDomain"] != null) && (dataSet.Tables[0].Rows[0]["IsDomain"].ToString() != ""))
                {
                    dorbefen_api.IsDomain = dataSet.Tables[0].Rows[0]["IsDomain"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["IsIpList"] != null) && (dataSet.Tables[0].Rows[0]["IsIpList"].ToString() != ""))
                {
                    dorbefen_api.IsIpList = dataSet.Tables[0].Rows[0]["IsIpList"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["StaticWhere"] != null) && (dataSet.Tables[0].Rows[0]["StaticWhere"].ToString() != ""))
                {
                    dorbefen_api.StaticWhere = dataSet.Tables[0].Rows[0]["StaticWhere"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["RequestMode"] != null) && (dataSet.Tables[0].Rows[0]["RequestMode"].ToString() != ""))
                {
                    // RequestMode and CallInt are parsed from the column text with decimal.Parse
                    // into decimal?, so a stored 2 is read back as 2m.
                    dorbefen_api.RequestMode = new decimal?(decimal.Parse(dataSet.Tables[0].Rows[0]["RequestMode"].ToString()));
                }
                if ((dataSet.Tables[0].Rows[0]["CallInt"] != null) && (dataSet.Tables[0].Rows[0]["CallInt"].ToString() != ""))
                {
                    dorbefen_api.CallInt = new decimal?(decimal.Parse(dataSet.Tables[0].Rows[0]["CallInt"].ToString()));
                }
                if ((dataSet.Tables[0].Rows[0]["NoRepeatColumList"] != null) && (dataSet.Tables[0].Rows[0]["NoRepeatColumList"].ToString() != ""))
                {
                    dorbefen_api.NoRepeatColumList = dataSet.Tables[0].Rows[0]["NoRepeatColumList"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["NoDataCoumList"] != null) && (dataSet.Tables[0].Rows[0]["NoDataCoumList"].ToString() != ""))
                {
                    dorbefen_api.NoDataCoumList = dataSet.Tables[0].Rows[0]["NoDataCoumList"].ToString();
                }
                if ((dataSet.Tables[0].Rows[0]["ReturnData"] != null) && (dataSet.Tables[0].Rows[0]["ReturnData"].ToString() != ""))
                {
                    dorbefen_api.ReturnData = int.Parse(dataSet.Tables[0].Rows[0]["ReturnData"].ToString());
                }
                if ((dataSet.Tables[0].Rows[0]["AdminId"] != null) && (dataSet.Tables[0].Rows[0]["AdminId"].ToString() != ""))
                {
                    dorbefen_api.AdminId = int.Parse(dataSet.Tables[0].Rows[0]["AdminId"].ToString());
                }
                if ((dataSet.Tables[0].Rows[0]["AddTime"] != null) && (dataSet.Tables[0].Rows[0]["AddTime"].ToString() != ""))
                {
                    // AddTime and UpTime are parsed from the column's ToString text with
                    // DateTime.Parse and wrapped as nullable DateTime.
                    dorbefen_api.AddTime = new DateTime?(DateTime.Parse(dataSet.Tables[0].Rows[0]["AddTime"].ToString()));
                }
                if ((dataSet.Tables[0].Rows[0]["UpTime"] != null) && (dataSet.Tables[0].Rows[0]["UpTime"].ToString() != ""))
                {
                    dorbefen_api.UpTime = new DateTime?(DateTime.Parse(dataSet.Tables[0].Rows[0]["UpTime"].ToString()));
                }
                return dorbefen_api;
            }
            return null;
        }

        /// <summary>
        /// Returns every dorbefen_API column, optionally filtered by strWhere, which is placed
        /// after where exactly as given. Pass "" for no filter; a null value fails at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,Name,EnName,Con,UseType,KeyTable,ShowColum,InputColum,IsDomain,IsIpList,StaticWhere,RequestMode,CallInt,NoRepeatColumList,NoDataCoumList,ReturnData,AdminId,AddTime,UpTime ");
            builder.Append(" FROM dorbefen_API ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less omits the top clause and returns all matching rows, while Top = 5
        /// yields "select  top 5 Id,...". filedOrder is always appended after order by, so it must
        /// hold an ordering expression such as "AddTime desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" Id,Name,EnName,Con,UseType,KeyTable,ShowColum,InputColum,IsDomain,IsIpList,StaticWhere,RequestMode,CallInt,NoRepeatColumList,NoDataCoumList,ReturnData,AdminId,AddTime,UpTime ");
            builder.Append(" FROM dorbefen_API ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows matching strWhere, using the same "" convention as GetList; a null
        /// scalar becomes 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_API ");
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
        /// Numbers the filtered rows with ROW_NUMBER in an inner query, and the outer query keeps
        /// rows numbered from startIndex to endIndex inclusive. Numbering starts at 1, so 1 and 20
        /// give the first twenty rows and 21 and 40 the next twenty. Each returned row has an extra
        /// Row column in front of the table's columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The order text gets a "T." prefix, so it must begin with a dorbefen_API column
                // name: "AddTime desc" becomes "order by T.AddTime desc". A blank value falls back
                // to descending Id.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.Id desc");
            }
            builder.Append(")AS Row, T.*  from dorbefen_API T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied inside the inner query, before numbering, so page
                // boundaries count only the rows that match.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
