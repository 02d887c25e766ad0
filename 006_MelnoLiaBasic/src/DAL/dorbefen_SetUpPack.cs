/*
 * Reads and writes rows of dorbefen_SetUpPack through DbHelperSQL; each row records a SetType, an
 * IsSetUp value stored as an int, a DirPath, an ErrorLog text and two timestamps. Add inserts a
 * row and returns its identity Id, and Update and Delete address a row by that same Id. GetModel
 * fetches a row and passes it through DataRowToModel, the one place here that turns result columns
 * into model properties. Every command sends its values as typed SqlParameters, and nothing is
 * kept between calls.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_SetUpPack
    {
        public dorbefen_SetUpPack()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_SetUpPack model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_SetUpPack(");
            builder.Append("SetType,IsSetUp,DirPath,ErrorLog,SetTime,AddTime)");
            builder.Append(" values (");
            builder.Append("@SetType,@IsSetUp,@DirPath,@ErrorLog,@SetTime,@AddTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@SetType", SqlDbType.Int, 4),
                new SqlParameter("@IsSetUp", SqlDbType.Int, 4),
                new SqlParameter("@DirPath", SqlDbType.VarChar, 4000),
                new SqlParameter("@ErrorLog", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@SetTime", SqlDbType.DateTime),
                new SqlParameter("@AddTime", SqlDbType.DateTime)
            };
            parameterValues[0].Value = model.SetType;
            parameterValues[1].Value = model.IsSetUp;
            parameterValues[2].Value = model.DirPath;
            // ErrorLog is bound as Text with size int.MaxValue, so its length is not limited by
            // the parameter. DirPath's VarChar size of 4000 is the most SqlClient sends for that
            // value.
            parameterValues[3].Value = model.ErrorLog;
            parameterValues[4].Value = model.SetTime;
            parameterValues[5].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites all six data columns, AddTime included, on the row whose Id equals model.Id.
        /// A caller changing one field should start from a full model (for example, one returned by
        /// GetModel), or the other columns take whatever the model holds. Returns true when a row
        /// matched.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_SetUpPack model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_SetUpPack set ");
            builder.Append("SetType=@SetType,");
            builder.Append("IsSetUp=@IsSetUp,");
            builder.Append("DirPath=@DirPath,");
            builder.Append("ErrorLog=@ErrorLog,");
            builder.Append("SetTime=@SetTime,");
            builder.Append("AddTime=@AddTime");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@SetType", SqlDbType.Int, 4),
                new SqlParameter("@IsSetUp", SqlDbType.Int, 4),
                new SqlParameter("@DirPath", SqlDbType.VarChar, 4000),
                new SqlParameter("@ErrorLog", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@SetTime", SqlDbType.DateTime),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.SetType;
            parameterValues[1].Value = model.IsSetUp;
            parameterValues[2].Value = model.DirPath;
            parameterValues[3].Value = model.ErrorLog;
            parameterValues[4].Value = model.SetTime;
            parameterValues[5].Value = model.AddTime;
            // @Id is the last parameter at index 6; the index assignments above must stay in the
            // same order as the array.
            parameterValues[6].Value = model.Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ExecuteSql's affected count is 0 when no row has this Id, so the result is false in that
        /// case and true only when a row was removed.
        /// </summary>
        public bool Delete(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from dorbefen_SetUpPack ");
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
        /// "top 1" on the key returns at most one row. No match yields null rather than an empty
        /// model, so callers must check before use; Tables[0] is read without checking the table
        /// count.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_SetUpPack GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Id,SetType,IsSetUp,DirPath,ErrorLog,SetTime,AddTime from dorbefen_SetUpPack ");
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
        /// Numeric and date columns are set only when their text is non-empty, which skips DBNull
        /// because its ToString is "". DirPath and ErrorLog are only null-checked, so a DBNull
        /// there becomes "" on the model, not null. For example, an IsSetUp of DBNull leaves
        /// model.IsSetUp as the constructor set it.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_SetUpPack DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_SetUpPack model = new MelnoLia.Data.Model.dorbefen_SetUpPack();
            if (row != null)
            {
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if ((row["SetType"] != null) && (row["SetType"].ToString() != ""))
                {
                    model.SetType = int.Parse(row["SetType"].ToString());
                }
                if ((row["IsSetUp"] != null) && (row["IsSetUp"].ToString() != ""))
                {
                    model.IsSetUp = int.Parse(row["IsSetUp"].ToString());
                }
                if (row["DirPath"] != null)
                {
                    model.DirPath = row["DirPath"].ToString();
                }
                if (row["ErrorLog"] != null)
                {
                    model.ErrorLog = row["ErrorLog"].ToString();
                }
                if ((row["SetTime"] != null) && (row["SetTime"].ToString() != ""))
                {
                    model.SetTime = DateTime.Parse(row["SetTime"].ToString());
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
            }
            return model;
        }
    }
}
