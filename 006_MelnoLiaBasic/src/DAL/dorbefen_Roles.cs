/*
 * Provides insert, update, delete and lookup for the dorbefen_Roles table, whose rows hold r_ID,
 * r_Name and r_AddTime, converting between DataRows and MelnoLia.Data.Model.dorbefen_Roles
 * objects. Each method builds one SQL statement, binds typed parameters where it takes values, and
 * runs it through the static DbHelperSQL. GetModel relies on DataRowToModel for conversion, so the
 * column names in its select must match the names DataRowToModel reads.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Roles
    {
        public dorbefen_Roles()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Roles model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_Roles(");
            builder.Append("r_Name,r_AddTime)");
            builder.Append(" values (");
            builder.Append("@r_Name,@r_AddTime)");
            // Returns the generated r_ID from @@IDENTITY in the same batch, or 0 when GetSingle
            // yields null.
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@r_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@r_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.r_Name;
            parameterValues[1].Value = model.r_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Roles model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_Roles set ");
            builder.Append("r_Name=@r_Name,");
            builder.Append("r_AddTime=@r_AddTime");
            // Both r_Name and r_AddTime are replaced, so an Update built from a model without a
            // time overwrites the stored time too.
            builder.Append(" where r_ID=@r_ID");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@r_Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@r_AddTime", SqlDbType.DateTime),
                new SqlParameter("@r_ID", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.r_Name;
            parameterValues[1].Value = model.r_AddTime;
            parameterValues[2].Value = model.r_ID;
            // True only when the reported affected-row count is above zero. An unknown r_ID gives
            // false.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int r_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_Roles ");
            builder.Append(" where r_ID=@r_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@r_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = r_ID;
            // Removes only the dorbefen_Roles row. Nothing here touches dorbefen_RolePermissions
            // rows that carry the same id in rp_R_Id.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_Roles GetModel(int r_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 r_ID,r_Name,r_AddTime from dorbefen_Roles ");
            builder.Append(" where r_ID=@r_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@r_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = r_ID;
            // An empty result table makes GetModel return null, and otherwise the first row is
            // converted.
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        public MelnoLia.Data.Model.dorbefen_Roles DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_Roles model = new MelnoLia.Data.Model.dorbefen_Roles();
            if (row != null)
            {
                // A NULL r_ID prints as "" and is skipped, whereas a value such as 3 parses to 3.
                if ((row["r_ID"] != null) && (row["r_ID"].ToString() != ""))
                {
                    model.r_ID = int.Parse(row["r_ID"].ToString());
                }
                if (row["r_Name"] != null)
                {
                    model.r_Name = row["r_Name"].ToString();
                }
                if ((row["r_AddTime"] != null) && (row["r_AddTime"].ToString() != ""))
                {
                    // DateTime.Parse reads the culture-formatted text of the stored date, so both
                    // steps must use the same culture.
                    model.r_AddTime = DateTime.Parse(row["r_AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select r_ID,r_Name,r_AddTime ");
            builder.Append(" FROM dorbefen_Roles ");
            // Null strWhere throws at Trim. Empty text lists all roles, and anything else follows
            // "where" unchanged.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
