/*
 * Maps rows of the dorbefen_MenuTree table to and from MelnoLia.Data.Model.dorbefen_MenuTree
 * objects, and every statement runs through the DbHelperSQL helper. Exists, Add, Update, Delete
 * and GetModel bind their values as named SqlParameters. The list, count, paging and DeleteList
 * calls append caller-supplied SQL text directly. GetModel reads one row and hands it to
 * DataRowToModel, which is public, so callers can also use it on rows from GetList or
 * GetListByPage. The class keeps no state between calls.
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
    /// Id is the key used by Exists, Update, Delete and GetModel; Add leaves it to the database and
    /// reads the assigned value back.
    /// </summary>
    public class dorbefen_MenuTree
    {
        public dorbefen_MenuTree()
        {
        }

        /// <summary>
        /// Passes the key column and table name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged; Add does not rely on it, since the insert reads its own new key back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("Id", "dorbefen_MenuTree");
        }

        public bool Exists(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from dorbefen_MenuTree");
            builder.Append(" where Id=@Id");
            // Id is bound as a 4-byte int parameter rather than spliced into the text, so the
            // count(1) query never changes; the bool comes from DbHelperSQL.Exists.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        public int Add(MelnoLia.Data.Model.dorbefen_MenuTree model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_MenuTree(");
            // Id is absent from the column list because the database assigns it; the select
            // @@IDENTITY appended to the same batch returns that new value.
            builder.Append("Guid,Name,NameCn,PGuid,Href,Target,Tax,MenuTreeId,Pic,OnClick,AddTime,UpTime)");
            builder.Append(" values (");
            builder.Append("@Guid,@Name,@NameCn,@PGuid,@Href,@Target,@Tax,@MenuTreeId,@Pic,@OnClick,@AddTime,@UpTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@NameCn", SqlDbType.VarChar, 4000),
                new SqlParameter("@PGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Href", SqlDbType.VarChar, 4000),
                new SqlParameter("@Target", SqlDbType.VarChar, 4000),
                new SqlParameter("@Tax", SqlDbType.Int, 4),
                new SqlParameter("@MenuTreeId", SqlDbType.Int, 4),
                new SqlParameter("@Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@OnClick", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime)
            };
            // Values are set by position, so each index must match its parameter's place in the
            // array above; a shifted index would put a field into another column without any
            // error, as long as the types still convert.
            parameterValues[0].Value = model.Guid;
            parameterValues[1].Value = model.Name;
            parameterValues[2].Value = model.NameCn;
            parameterValues[3].Value = model.PGuid;
            parameterValues[4].Value = model.Href;
            parameterValues[5].Value = model.Target;
            parameterValues[6].Value = model.Tax;
            parameterValues[7].Value = model.MenuTreeId;
            parameterValues[8].Value = model.Pic;
            parameterValues[9].Value = model.OnClick;
            parameterValues[10].Value = model.AddTime;
            parameterValues[11].Value = model.UpTime;
            // @@IDENTITY comes back as a numeric rather than an int, hence Convert.ToInt32 instead
            // of a cast; a null scalar is reported as 0 instead of an id.
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_MenuTree model)
        {
            StringBuilder builder = new StringBuilder();
            // Every column except Id is overwritten, AddTime included, so the model must carry all
            // current values, for example as loaded by GetModel, before it is saved.
            builder.Append("update dorbefen_MenuTree set ");
            builder.Append("Guid=@Guid,");
            builder.Append("Name=@Name,");
            builder.Append("NameCn=@NameCn,");
            builder.Append("PGuid=@PGuid,");
            builder.Append("Href=@Href,");
            builder.Append("Target=@Target,");
            builder.Append("Tax=@Tax,");
            builder.Append("MenuTreeId=@MenuTreeId,");
            builder.Append("Pic=@Pic,");
            builder.Append("OnClick=@OnClick,");
            builder.Append("AddTime=@AddTime,");
            builder.Append("UpTime=@UpTime");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@NameCn", SqlDbType.VarChar, 4000),
                new SqlParameter("@PGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@Href", SqlDbType.VarChar, 4000),
                new SqlParameter("@Target", SqlDbType.VarChar, 4000),
                new SqlParameter("@Tax", SqlDbType.Int, 4),
                new SqlParameter("@MenuTreeId", SqlDbType.Int, 4),
                new SqlParameter("@Pic", SqlDbType.VarChar, 4000),
                new SqlParameter("@OnClick", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.Guid;
            parameterValues[1].Value = model.Name;
            parameterValues[2].Value = model.NameCn;
            parameterValues[3].Value = model.PGuid;
            parameterValues[4].Value = model.Href;
            parameterValues[5].Value = model.Target;
            parameterValues[6].Value = model.Tax;
            parameterValues[7].Value = model.MenuTreeId;
            parameterValues[8].Value = model.Pic;
            parameterValues[9].Value = model.OnClick;
            parameterValues[10].Value = model.AddTime;
            parameterValues[11].Value = model.UpTime;
            // @Id is the last parameter, index 12, and selects the row; if no row has that Id,
            // nothing changes and false is returned.
            parameterValues[12].Value = model.Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_MenuTree ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            // True only when at least one row was removed, so deleting an Id that does not exist
            // gives false rather than an exception.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Idlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_MenuTree ");
            // The list must hold at least one id; "3,5,8" produces where Id in (3,5,8), and the
            // result is true if any of them was deleted.
            builder.Append(" where Id in (" + Idlist + ")  ");
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_MenuTree GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            // top 1 limits the read to one row; when nothing matches, null is returned, unlike
            // DataRowToModel, which always returns a model.
            builder.Append("select  top 1 Id,Guid,Name,NameCn,PGuid,Href,Target,Tax,MenuTreeId,Pic,OnClick,AddTime,UpTime from dorbefen_MenuTree ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Columns are read by name, so the row must contain all thirteen columns that GetModel and
        /// GetList select; a missing column throws from the DataRow indexer, while extra columns
        /// are ignored.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_MenuTree DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_MenuTree model = new MelnoLia.Data.Model.dorbefen_MenuTree();
            // A null row yields a new model that holds only default values instead of an
            // exception.
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, never null, and its ToString() is
                // empty; the empty-string test therefore skips NULLs for numeric and date fields
                // and leaves their defaults, while string fields such as Guid receive an empty
                // string.
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["Guid"] != null)
                {
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["NameCn"] != null)
                {
                    model.NameCn = row["NameCn"].ToString();
                }
                if (row["PGuid"] != null)
                {
                    model.PGuid = row["PGuid"].ToString();
                }
                if (row["Href"] != null)
                {
                    model.Href = row["Href"].ToString();
                }
                if (row["Target"] != null)
                {
                    model.Target = row["Target"].ToString();
                }
                if ((row["Tax"] != null) && (row["Tax"].ToString() != ""))
                {
                    model.Tax = int.Parse(row["Tax"].ToString());
                }
                if ((row["MenuTreeId"] != null) && (row["MenuTreeId"].ToString() != ""))
                {
                    model.MenuTreeId = int.Parse(row["MenuTreeId"].ToString());
                }
                if (row["Pic"] != null)
                {
                    model.Pic = row["Pic"].ToString();
                }
                if (row["OnClick"] != null)
                {
                    model.OnClick = row["OnClick"].ToString();
                }
                // The date is formatted to text and parsed back, both under the current culture,
                // so the round trip keeps the value only to the precision of that text form.
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
                if ((row["UpTime"] != null) && (row["UpTime"].ToString() != ""))
                {
                    model.UpTime = DateTime.Parse(row["UpTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // strWhere is a raw SQL condition without the where keyword, appended as given; a
            // blank string returns every row, and null throws at Trim.
            builder.Append("select Id,Guid,Name,NameCn,PGuid,Href,Target,Tax,MenuTreeId,Pic,OnClick,AddTime,UpTime ");
            builder.Append(" FROM dorbefen_MenuTree ");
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
            // A Top of 0 or less leaves out the top clause and returns all matching rows; Top 5
            // makes the query start with select top 5.
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" Id,Guid,Name,NameCn,PGuid,Href,Target,Tax,MenuTreeId,Pic,OnClick,AddTime,UpTime ");
            builder.Append(" FROM dorbefen_MenuTree ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder always follows order by, so it must name at least one column, for example
            // "Tax asc".
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Uses the same where handling as GetList, so one strWhere gives a count that matches the
        /// rows GetList returns; a null scalar is reported as 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM dorbefen_MenuTree ");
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
        /// startIndex and endIndex are 1-based, inclusive row numbers; ROW_NUMBER starts at 1, so
        /// with 10 rows per page, page 3 is startIndex 21 and endIndex 30.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the start of orderby gets the T. prefix: "Tax asc" becomes order by T.Tax
                // asc.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // A blank orderby numbers the rows from the highest Id down.
                builder.Append("order by T.Id desc");
            }
            // T.* places every table column next to Row; DataRowToModel reads only the columns it
            // names, so the extra Row column does not disturb it.
            builder.Append(")AS Row, T.*  from dorbefen_MenuTree T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied inside the subquery, before numbering, so Row counts only
                // matching rows and the pages have no gaps.
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both bounds are formatted into the text as integers; if startIndex is greater than
            // endIndex, between matches nothing and no rows come back.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
