/*
 * Maps rows of the dorbefen_RolesAdminInfo table to and from the shared model class through the
 * DbHelperSQL helper; each row pairs an ra_Adm_Id with an ra_R_Id and a time added. Add inserts
 * one pairing and returns its new ra_ID, and DeleteList removes a batch of rows by id. GetList
 * returns the selected rows as a DataSet, and DataRowToModel turns any one of those rows into a
 * model. The class keeps no state, so its methods can be called in any order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_RolesAdminInfo
    {
        public dorbefen_RolesAdminInfo()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_RolesAdminInfo model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_RolesAdminInfo(");
            builder.Append("ra_Adm_Id,ra_R_Id,ra_AddTime)");
            builder.Append(" values (");
            builder.Append("@ra_Adm_Id,@ra_R_Id,@ra_AddTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ra_Adm_Id", SqlDbType.Int, 4),
                new SqlParameter("@ra_R_Id", SqlDbType.Int, 4),
                new SqlParameter("@ra_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.ra_Adm_Id;
            parameterValues[1].Value = model.ra_R_Id;
            parameterValues[2].Value = model.ra_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// ra_IDlist is a comma-separated id list or a sub-query that selects ids; it is spliced into the SQL as given.
        /// </summary>
        public bool DeleteList(string ra_IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_RolesAdminInfo ");
            builder.Append(" where ra_ID in (" + ra_IDlist + ")  ");
            // Returns true when at least one row was deleted; ids that match nothing give false.
            // An empty list leaves "in ()", which SQL Server rejects as a syntax error.
            int num = DbHelperSQL.ExecuteSql(builder.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A DBNull column becomes "" through ToString, so the empty-string checks leave that
        /// property at whatever the model constructor set, instead of failing in int.Parse or
        /// DateTime.Parse. A column missing from the row throws, and a null row yields an untouched
        /// new model.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_RolesAdminInfo DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_RolesAdminInfo model = new MelnoLia.Data.Model.dorbefen_RolesAdminInfo();
            if (row != null)
            {
                if ((row["ra_ID"] != null) && (row["ra_ID"].ToString() != ""))
                {
                    model.ra_ID = int.Parse(row["ra_ID"].ToString());
                }
                if ((row["ra_Adm_Id"] != null) && (row["ra_Adm_Id"].ToString() != ""))
                {
                    model.ra_Adm_Id = int.Parse(row["ra_Adm_Id"].ToString());
                }
                if ((row["ra_R_Id"] != null) && (row["ra_R_Id"].ToString() != ""))
                {
                    model.ra_R_Id = int.Parse(row["ra_R_Id"].ToString());
                }
                if ((row["ra_AddTime"] != null) && (row["ra_AddTime"].ToString() != ""))
                {
                    model.ra_AddTime = DateTime.Parse(row["ra_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ra_ID,ra_Adm_Id,ra_R_Id,ra_AddTime ");
            builder.Append(" FROM dorbefen_RolesAdminInfo ");
            // A whitespace-only strWhere returns the whole table and a null one throws at Trim.
            // Any other text is appended after "where" as raw SQL.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
