/*
 * Stores and looks up rows of dorbefen_UsersGetActiv that tie a Guid string to a user name, an
 * email and the integer fields Sate and TypeN. Add inserts a full row and returns its identity,
 * GetModel finds a row by Guid and fills only Id, UserName, Email, Sate and TypeN, and Update
 * rewrites just Sate and UpTime for a given Id. Since Update keys on the Id that GetModel sets, a
 * model from GetModel can have Sate and UpTime changed and then be passed to Update.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_UsersGetActiv
    {
        public dorbefen_UsersGetActiv()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_UsersGetActiv model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_UsersGetActiv(");
            builder.Append("Guid,UserName,Email,Sate,TypeN,AddTime,UpTime)");
            builder.Append(" values (");
            builder.Append("@Guid,@UserName,@Email,@Sate,@TypeN,@AddTime,@UpTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Guid", SqlDbType.VarChar, 4000),
                new SqlParameter("@UserName", SqlDbType.VarChar, 4000),
                new SqlParameter("@Email", SqlDbType.VarChar, 4000),
                new SqlParameter("@Sate", SqlDbType.Int, 4),
                new SqlParameter("@TypeN", SqlDbType.Int, 4),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@UpTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.Guid;
            parameterValues[1].Value = model.UserName;
            parameterValues[2].Value = model.Email;
            parameterValues[3].Value = model.Sate;
            parameterValues[4].Value = model.TypeN;
            parameterValues[5].Value = model.AddTime;
            parameterValues[6].Value = model.UpTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public MelnoLia.Data.Model.dorbefen_UsersGetActiv GetModel(string guid)
        {
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Guid", SqlDbType.VarChar, 4000) };
            // A null guid is sent as an empty string rather than DBNull, so the lookup compares
            // against '' instead.
            parameterValues[0].Value = guid ?? string.Empty;
            DataSet set = DbHelperSQL.Query("select Id,UserName,Email,Sate,TypeN from dorbefen_UsersGetActiv where Guid=@Guid", parameterValues);
            // When several rows share one Guid the first returned is used; the query has no ORDER
            // BY, so which one comes first is not fixed.
            if (set.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = set.Tables[0].Rows[0];
            MelnoLia.Data.Model.dorbefen_UsersGetActiv model = new MelnoLia.Data.Model.dorbefen_UsersGetActiv();
            model.Id = SafeConvert.ToInt(row["Id"]);
            // A NULL UserName or Email becomes an empty string through DBNull.ToString; Guid,
            // AddTime and UpTime are not selected and stay at the model's defaults.
            model.UserName = row["UserName"].ToString();
            model.Email = row["Email"].ToString();
            model.Sate = SafeConvert.ToInt(row["Sate"]);
            model.TypeN = SafeConvert.ToInt(row["TypeN"]);
            return model;
        }

        /// <summary>
        /// Changes only Sate and UpTime of the row whose Id matches; other columns are untouched,
        /// and the ExecuteSql result is discarded, so a missing row is not reported.
        /// </summary>
        public void Update(MelnoLia.Data.Model.dorbefen_UsersGetActiv model)
        {
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Sate", SqlDbType.Int, 4),
                new SqlParameter("@UpTime", SqlDbType.DateTime),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.Sate;
            parameterValues[1].Value = model.UpTime;
            parameterValues[2].Value = model.Id;
            DbHelperSQL.ExecuteSql("update dorbefen_UsersGetActiv set Sate=@Sate,UpTime=@UpTime where Id=@Id", parameterValues);
        }
    }
}
