/*
 * Writes rows of the dorbefen_ContentValue table through parameterized SQL run by DbHelperSQL. Add
 * inserts a row built from a model and returns the key the database generated for it. Update
 * rewrites every column of the row whose ValueId matches the model. The class holds no fields, so
 * calls can come in any order.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_ContentValue
    {
        public dorbefen_ContentValue()
        {
        }

        /// <summary>
        /// Inserts ItemId, ValueDate, ContentId, Uid and AddTime. ValueId is not sent, so the
        /// database supplies it.
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_ContentValue model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_ContentValue(");
            builder.Append("ItemId,ValueDate,ContentId,Uid,AddTime)");
            builder.Append(" values (");
            builder.Append("@ItemId,@ValueDate,@ContentId,@Uid,@AddTime)");
            // The insert and "select @@IDENTITY" run as one batch, so GetSingle returns the
            // generated key in the same call.
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ItemId", SqlDbType.Int, 4),
                new SqlParameter("@ValueDate", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@ContentId", SqlDbType.Int, 4),
                new SqlParameter("@Uid", SqlDbType.Int, 4),
                new SqlParameter("@AddTime", SqlDbType.DateTime)
            };
            // Values are set by array index, so each index must match the parameter declared at
            // that position above.
            parameterValues[0].Value = model.ItemId;
            parameterValues[1].Value = model.ValueDate;
            parameterValues[2].Value = model.ContentId;
            parameterValues[3].Value = model.Uid;
            parameterValues[4].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null result from the helper is reported as 0 instead of an id.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Every data column is overwritten, so the model should hold current values for all
        /// fields, not only the changed ones.
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_ContentValue model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_ContentValue set ");
            builder.Append("ItemId=@ItemId,");
            builder.Append("ValueDate=@ValueDate,");
            builder.Append("ContentId=@ContentId,");
            builder.Append("Uid=@Uid,");
            builder.Append("AddTime=@AddTime");
            builder.Append(" where ValueId=@ValueId");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@ItemId", SqlDbType.Int, 4),
                new SqlParameter("@ValueDate", SqlDbType.Text, int.MaxValue),
                new SqlParameter("@ContentId", SqlDbType.Int, 4),
                new SqlParameter("@Uid", SqlDbType.Int, 4),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@ValueId", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.ItemId;
            parameterValues[1].Value = model.ValueDate;
            parameterValues[2].Value = model.ContentId;
            parameterValues[3].Value = model.Uid;
            parameterValues[4].Value = model.AddTime;
            parameterValues[5].Value = model.ValueId;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // A ValueId that matches no row affects zero rows and gives false rather than an
            // error.
            if (num > 0)
            {
                return true;
            }
            return false;
        }
    }
}
