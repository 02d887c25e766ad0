/*
 * Inserts and deletes rows of dorbefen_RolePermissions, each pairing an rp_R_Id with an rp_Per_Id
 * plus an add time, through DbHelperSQL. The class offers no read or update method.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_RolePermissions
    {
        public dorbefen_RolePermissions()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_RolePermissions model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_RolePermissions(");
            builder.Append("rp_R_Id,rp_Per_Id,rp_AddTime)");
            builder.Append(" values (");
            builder.Append("@rp_R_Id,@rp_Per_Id,@rp_AddTime)");
            // The batch returns the new rp_ID via @@IDENTITY, and Add returns 0 if none comes
            // back. Adding the same pair twice creates two rows unless the table itself forbids
            // it.
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@rp_R_Id", SqlDbType.Int, 4),
                new SqlParameter("@rp_Per_Id", SqlDbType.Int, 4),
                new SqlParameter("@rp_AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.rp_R_Id;
            parameterValues[1].Value = model.rp_Per_Id;
            parameterValues[2].Value = model.rp_AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Delete(int rp_ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_RolePermissions ");
            builder.Append(" where rp_ID=@rp_ID");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@rp_ID", SqlDbType.Int, 4) };
            parameterValues[0].Value = rp_ID;
            // Deletes by rp_ID alone. A count of 0, meaning no matching row, gives false.
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
    }
}
