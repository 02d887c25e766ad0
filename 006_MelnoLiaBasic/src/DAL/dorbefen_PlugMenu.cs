/*
 * Moves rows of the dorbefen_PlugMenu table to and from MelnoLia.Data.Model.dorbefen_PlugMenu
 * objects through the static DbHelperSQL helper, and keeps no state between calls. Add and Update
 * send each column as a typed parameter. GetModel and GetList read rows back, and GetModel
 * converts its single row with DataRowToModel. Rows are keyed by the integer Id column: Add never
 * writes it, and only reads back the value the database generated.
 */
namespace MelnoLia.Basic.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_PlugMenu
    {
        public dorbefen_PlugMenu()
        {
        }

        public int Add(MelnoLia.Data.Model.dorbefen_PlugMenu model)
        {
            // The insert and the identity select run as one batch, so @@IDENTITY reports the key
            // generated by that insert. For example, a new row assigned Id 57 makes Add return 57.
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into dorbefen_PlugMenu(");
            builder.Append("Name,Href,MenuId,Tax,PlugGuid,AddTime)");
            builder.Append(" values (");
            builder.Append("@Name,@Href,@MenuId,@Tax,@PlugGuid,@AddTime)");
            builder.Append(";select @@IDENTITY");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@Href", SqlDbType.VarChar, 4000),
                new SqlParameter("@MenuId", SqlDbType.Int, 4),
                new SqlParameter("@Tax", SqlDbType.Int, 4),
                new SqlParameter("@PlugGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime)
            };
            // Each index ties one model property to one placeholder by its position in the array
            // above, so reordering either list without the other would send values to the wrong
            // columns.
            parameterValues[0].Value = model.Name;
            parameterValues[1].Value = model.Href;
            parameterValues[2].Value = model.MenuId;
            parameterValues[3].Value = model.Tax;
            parameterValues[4].Value = model.PlugGuid;
            parameterValues[5].Value = model.AddTime;
            object single = DbHelperSQL.GetSingle(builder.ToString(), parameterValues);
            // A null result from GetSingle becomes 0, which callers can read as "no key obtained".
            // Otherwise Convert.ToInt32 turns the boxed numeric identity value into an int.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_PlugMenu model)
        {
            // Every column except Id is overwritten from the model, so a caller changing one field
            // should load the full row first, for example through GetModel, or the other columns
            // receive whatever the model currently holds.
            StringBuilder builder = new StringBuilder();
            builder.Append("update dorbefen_PlugMenu set ");
            builder.Append("Name=@Name,");
            builder.Append("Href=@Href,");
            builder.Append("MenuId=@MenuId,");
            builder.Append("Tax=@Tax,");
            builder.Append("PlugGuid=@PlugGuid,");
            builder.Append("AddTime=@AddTime");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] {
                new SqlParameter("@Name", SqlDbType.VarChar, 4000),
                new SqlParameter("@Href", SqlDbType.VarChar, 4000),
                new SqlParameter("@MenuId", SqlDbType.Int, 4),
                new SqlParameter("@Tax", SqlDbType.Int, 4),
                new SqlParameter("@PlugGuid", SqlDbType.VarChar, 4000),
                new SqlParameter("@AddTime", SqlDbType.DateTime),
                new SqlParameter("@Id", SqlDbType.Int, 4)
            };
            parameterValues[0].Value = model.Name;
            parameterValues[1].Value = model.Href;
            parameterValues[2].Value = model.MenuId;
            parameterValues[3].Value = model.Tax;
            parameterValues[4].Value = model.PlugGuid;
            parameterValues[5].Value = model.AddTime;
            parameterValues[6].Value = model.Id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            // An Id that matches no row gives a count of 0, so Update returns false rather than
            // throwing.
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        public MelnoLia.Data.Model.dorbefen_PlugMenu GetModel(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 Id,Name,Href,MenuId,Tax,PlugGuid,AddTime from dorbefen_PlugMenu ");
            builder.Append(" where Id=@Id");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            parameterValues[0].Value = Id;
            DataSet dataSet = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // Only Tables[0] is read, and an empty result gives null instead of an exception.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// For a database NULL, the DataRow indexer yields DBNull.Value, not null, and DBNull
        /// prints as an empty string. The empty-string checks therefore skip parsing for NULL
        /// numbers and dates, leaving the model's initial values, while text columns receive "".
        /// The row must contain every named column, because the indexer throws on an unknown name.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_PlugMenu DataRowToModel(DataRow row)
        {
            MelnoLia.Data.Model.dorbefen_PlugMenu model = new MelnoLia.Data.Model.dorbefen_PlugMenu();
            if (row != null)
            {
                if ((row["Id"] != null) && (row["Id"].ToString() != ""))
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["Href"] != null)
                {
                    model.Href = row["Href"].ToString();
                }
                if ((row["MenuId"] != null) && (row["MenuId"].ToString() != ""))
                {
                    model.MenuId = int.Parse(row["MenuId"].ToString());
                }
                if ((row["Tax"] != null) && (row["Tax"].ToString() != ""))
                {
                    model.Tax = int.Parse(row["Tax"].ToString());
                }
                if (row["PlugGuid"] != null)
                {
                    model.PlugGuid = row["PlugGuid"].ToString();
                }
                if ((row["AddTime"] != null) && (row["AddTime"].ToString() != ""))
                {
                    model.AddTime = DateTime.Parse(row["AddTime"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Id,Name,Href,MenuId,Tax,PlugGuid,AddTime ");
            builder.Append(" FROM dorbefen_PlugMenu ");
            // A null strWhere throws at Trim. Blank or whitespace-only text omits the where clause
            // and returns every row, while any other text is placed after "where" as passed.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
