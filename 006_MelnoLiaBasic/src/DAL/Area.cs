/*
 * Reads and writes rows of the Area table as MelnoLia.Data.Model.Area objects, and hands every
 * statement to DbHelperSQL to run. Exists, Add, Update, Delete and GetModel work on one row and
 * bind their values as typed SqlParameters. GetList, GetRecordCount and GetListByPage insert the
 * caller's filter and ordering text directly into the SQL. GetModel fetches one row by Id and
 * passes it to DataRowToModel, which can also convert rows from the DataSets that GetList and
 * GetListByPage return. The class has no fields, so each call builds its own statement and nothing
 * carries over between calls.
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

    public class Area
    {
        public Area()
        {
        }

        /// <summary>
        /// Passes the Id column and Area table names to DbHelperSQL.GetMaxID; that helper decides
        /// how the number is derived.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("Id", "Area");
        }

        /// <summary>
        /// Counts the rows whose Id equals the argument, bound as a 4-byte Int parameter, and
        /// returns DbHelperSQL.Exists's verdict on that count.
        /// </summary>
        public bool Exists(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from Area");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.Area model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into Area(");
            builder.Append("Areaname,AreanameOneId,AreanameTwoId,AreanameThreeId,Sort,Remarks,UpTime,AddTime)");
            builder.Append(" values (");
            builder.Append("@Areaname,@AreanameOneId,@AreanameTwoId,@AreanameThreeId,@Sort,@Remarks,@UpTime,@AddTime)");
            builder.Append(";select @@IDENTITY");
            // Array position is what ties each parameter to its value: index 0 is @Areaname and
            // index 7 is @AddTime, matching the assignments below. Text parameters are VarChar
            // with size 0xfa0 (4000), and the whole-number columns are 4-byte Int.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Areaname", SqlDbType.VarChar, 0xfa0), new SqlParameter("@AreanameOneId", SqlDbType.Int, 4), new SqlParameter("@AreanameTwoId", SqlDbType.Int, 4), new SqlParameter("@AreanameThreeId", SqlDbType.Int, 4), new SqlParameter("@Sort", SqlDbType.Int, 4), new SqlParameter("@Remarks", SqlDbType.VarChar, 0xfa0), new SqlParameter("@UpTime", SqlDbType.DateTime), new SqlParameter("@AddTime", SqlDbType.DateTime) };
            parameterValues[0].Value = model.Areaname;
            parameterValues[1].Value = model.AreanameOneId;
            parameterValues[2].Value = model.AreanameTwoId;
            parameterValues[3].Value = model.AreanameThreeId;
            parameterValues[4].Value = model.Sort;
            parameterValues[5].Value = model.Remarks;
            parameterValues[6].Value = model.UpTime;
            parameterValues[7].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all eight data columns, AddTime included, on the row whose Id equals
        /// model.Id, writing whatever the model holds, including unset values. Returns true when at
        /// least one row was affected and false when no row has that Id.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.Area model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Area set ");
            builder.Append("Areaname=@Areaname,");
            builder.Append("AreanameOneId=@AreanameOneId,");
            builder.Append("AreanameTwoId=@AreanameTwoId,");
            builder.Append("AreanameThreeId=@AreanameThreeId,");
            builder.Append("Sort=@Sort,");
            builder.Append("Remarks=@Remarks,");
            builder.Append("UpTime=@UpTime,");
            builder.Append("AddTime=@AddTime");
            builder.Append(" where Id=@Id");
            // @Id comes last, at index 8, so model.Id only selects the row and is never itself
            // changed.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Areaname", SqlDbType.VarChar, 0xfa0), new SqlParameter("@AreanameOneId", SqlDbType.Int, 4), new SqlParameter("@AreanameTwoId", SqlDbType.Int, 4), new SqlParameter("@AreanameThreeId", SqlDbType.Int, 4), new SqlParameter("@Sort", SqlDbType.Int, 4), new SqlParameter("@Remarks", SqlDbType.VarChar, 0xfa0), new SqlParameter("@UpTime", SqlDbType.DateTime), new SqlParameter("@AddTime", SqlDbType.DateTime), new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = model.Areaname;
            parameterValues[1].Value = model.AreanameOneId;
            parameterValues[2].Value = model.AreanameTwoId;
            parameterValues[3].Value = model.AreanameThreeId;
            parameterValues[4].Value = model.Sort;
            parameterValues[5].Value = model.Remarks;
            parameterValues[6].Value = model.UpTime;
            parameterValues[7].Value = model.AddTime;
            parameterValues[8].Value = model.Id;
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
            builder.Append("delete from Area ");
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
        /// Takes a comma-separated list of Ids, for example "3, 7", and deletes all of the listed
        /// rows with one statement.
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
                // Each piece is written back from the parsed int, so " 07" becomes "7" and only
                // integer text reaches the IN list.
                ids.Add(id.ToString());
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Area ");
            // For "3, 7" this builds "delete from Area  where Id in (3,7)"; the result is true
            // when at least one listed row was deleted.
            builder.Append(" where Id in (" + string.Join(",", ids.ToArray()) + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs a parameterized top 1 select on Id. Returns null when nothing matches; otherwise it
        /// returns the first row converted by DataRowToModel.
        /// </summary>
        public MelnoLia.Data.Model.Area GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Id,Areaname,AreanameOneId,AreanameTwoId,AreanameThreeId,Sort,Remarks,UpTime,AddTime from Area ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            MelnoLia.Data.Model.Area model = new MelnoLia.Data.Model.Area();
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Copies a DataRow into a new model; a null row gives a model with every property at its
        /// default, not null. Numeric and date columns are parsed from their ToString text and
        /// skipped when that text is empty, which leaves DBNull values unset. The row must contain
        /// all nine named columns, as the selects in GetModel and GetList do.
        /// </summary>
        public MelnoLia.Data.Model.Area DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.Area model = new MelnoLia.Data.Model.Area();
            if (row != null)
            {
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                // Areaname and Remarks are only checked for null, so a DBNull column arrives as ""
                // instead of leaving the property unset.
                if (row["Areaname"] != null)
                {
                    model.Areaname = row["Areaname"].ToString();
                }
                if ((row["AreanameOneId"] != null) && (row["AreanameOneId"].ToString() != ""))
                {
                    model.AreanameOneId = int.Parse(row["AreanameOneId"].ToString());
                }
                if ((row["AreanameTwoId"] != null) && (row["AreanameTwoId"].ToString() != ""))
                {
                    model.AreanameTwoId = int.Parse(row["AreanameTwoId"].ToString());
                }
                if ((row["AreanameThreeId"] != null) && (row["AreanameThreeId"].ToString() != ""))
                {
                    model.AreanameThreeId = int.Parse(row["AreanameThreeId"].ToString());
                }
                if ((row["Sort"] != null) && (row["Sort"].ToString() != ""))
                {
                    model.Sort = int.Parse(row["Sort"].ToString());
                }
                if (row["Remarks"] != null)
                {
                    model.Remarks = row["Remarks"].ToString();
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    model.UpTime = new DateTime?(DateTime.Parse(row["UpTime"].ToString()));
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = new DateTime?(DateTime.Parse(row["AddTime"].ToString()));
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all nine Area columns, optionally filtered by strWhere, which is placed after
        /// where exactly as given. Pass "" for no filter; a null value fails at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,Areaname,AreanameOneId,AreanameTwoId,AreanameThreeId,Sort,Remarks,UpTime,AddTime ");
            builder.Append(" FROM Area ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of 0 or less omits the top clause and returns every matching row, while Top = 10
        /// yields "select  top 10 Id,...". filedOrder is always appended after order by, so it must
        /// hold an ordering expression such as "Sort asc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" Id,Areaname,AreanameOneId,AreanameTwoId,AreanameThreeId,Sort,Remarks,UpTime,AddTime ");
            builder.Append(" FROM Area ");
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
            builder.Append("select count(1) FROM Area ");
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
        /// Numbers the rows with ROW_NUMBER inside an inner query, and the outer query keeps rows
        /// numbered from startIndex to endIndex inclusive. Numbering starts at 1, so startIndex 11
        /// and endIndex 20 return the second page of ten. Each row has an extra Row column in front
        /// of the Area columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The order text gets a "T." prefix, so it must begin with an Area column name:
                // "Sort asc" becomes "order by T.Sort asc". A blank value falls back to descending
                // Id.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.Id desc");
            }
            builder.Append(")AS Row, T.*  from Area T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter sits inside the inner query, so rows are numbered after filtering and
                // page boundaries count only the matching rows.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
