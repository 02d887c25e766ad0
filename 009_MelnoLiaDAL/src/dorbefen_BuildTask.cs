/*
 * Reads and writes rows of the dorbefen_BuildTask table, either one row at a time or as a filtered
 * list. Each method builds its SQL text and hands it, with typed SqlParameter values, to the
 * DbHelperSQL helper. Add and Update copy the same eight non-key columns from a model object, and
 * Update also keys on bt_ID. GetModel turns the first matching row back into a model, and GetList
 * returns raw rows in a DataSet. The class has no fields, so its methods can be called in any
 * order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.DAL.CMS;
using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.DAL
{
    /// <summary>
    /// 数据访问类:生成任务
    /// </summary>
    public class dorbefen_BuildTask
    {
        public dorbefen_BuildTask()
        { }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Delegates entirely to DbHelperSQL.GetMaxID with the key column and table name; what
            // comes back for an empty table is decided there.
            return DbHelperSQL.GetMaxID("bt_ID", "dorbefen_BuildTask");
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int bt_ID)
        {
            // Counts rows with the given key; the key is sent as an Int parameter instead of being
            // pasted into the SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from dorbefen_BuildTask");
            strSql.Append(" where bt_ID=@bt_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@bt_ID", SqlDbType.Int,4)			};
            parameters[0].Value = bt_ID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_BuildTask model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dorbefen_BuildTask(");
            strSql.Append("bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime)");
            strSql.Append(" values (");
            strSql.Append("@bt_Gid,@bt_Body,@bt_Body_Id,@bt_Body_Act,@bt_State,@bt_Refer,@bt_AddTime,@bt_FulTime)");
            // Appending select @@IDENTITY makes the same batch return the identity value generated
            // by this insert, which GetSingle reads as the scalar result; bt_ID is not in the
            // column list, so the database assigns it.
            strSql.Append(";select @@IDENTITY");
            // The positions in this array must match the index assignments below, so adding a
            // column means adding it to the column list, the values list, this array and the
            // assignments.
            SqlParameter[] parameters = {
					new SqlParameter("@bt_Gid", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_Body", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_Body_Id", SqlDbType.Int,4),
					new SqlParameter("@bt_Body_Act", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_State", SqlDbType.Int,4),
					new SqlParameter("@bt_Refer", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_AddTime", SqlDbType.DateTime),
					new SqlParameter("@bt_FulTime", SqlDbType.DateTime)};
            parameters[0].Value = model.bt_Gid;
            parameters[1].Value = model.bt_Body;
            parameters[2].Value = model.bt_Body_Id;
            parameters[3].Value = model.bt_Body_Act;
            parameters[4].Value = model.bt_State;
            parameters[5].Value = model.bt_Refer;
            parameters[6].Value = model.bt_AddTime;
            parameters[7].Value = model.bt_FulTime;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar yields 1 instead of an identity; otherwise the numeric @@IDENTITY
            // value is converted, e.g. 57 becomes the int 57.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_BuildTask model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update dorbefen_BuildTask set ");
            strSql.Append("bt_Gid=@bt_Gid,");
            strSql.Append("bt_Body=@bt_Body,");
            strSql.Append("bt_Body_Id=@bt_Body_Id,");
            strSql.Append("bt_Body_Act=@bt_Body_Act,");
            strSql.Append("bt_State=@bt_State,");
            strSql.Append("bt_Refer=@bt_Refer,");
            strSql.Append("bt_AddTime=@bt_AddTime,");
            strSql.Append("bt_FulTime=@bt_FulTime");
            strSql.Append(" where bt_ID=@bt_ID ");
            // @bt_ID sits first in the array although it is last in the SQL; SqlClient binds by
            // name, so only the index assignments below must follow this array order.
            SqlParameter[] parameters = {
					new SqlParameter("@bt_ID", SqlDbType.Int,4),
					new SqlParameter("@bt_Gid", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_Body", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_Body_Id", SqlDbType.Int,4),
					new SqlParameter("@bt_Body_Act", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_State", SqlDbType.Int,4),
					new SqlParameter("@bt_Refer", SqlDbType.VarChar,4000),
					new SqlParameter("@bt_AddTime", SqlDbType.DateTime),
					new SqlParameter("@bt_FulTime", SqlDbType.DateTime)};
            parameters[0].Value = model.bt_ID;
            parameters[1].Value = model.bt_Gid;
            parameters[2].Value = model.bt_Body;
            parameters[3].Value = model.bt_Body_Id;
            parameters[4].Value = model.bt_Body_Act;
            parameters[5].Value = model.bt_State;
            parameters[6].Value = model.bt_Refer;
            parameters[7].Value = model.bt_AddTime;
            parameters[8].Value = model.bt_FulTime;

            // The affected-row count is not checked, so a bt_ID with no row simply changes
            // nothing.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int bt_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete dorbefen_BuildTask ");
            strSql.Append(" where bt_ID=@bt_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@bt_ID", SqlDbType.Int,4)			};
            parameters[0].Value = bt_ID;

            // As with Update, deleting a bt_ID that does not exist changes nothing and gives no
            // signal.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_BuildTask GetModel(int bt_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 bt_ID,bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime from dorbefen_BuildTask ");
            strSql.Append(" where bt_ID=@bt_ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@bt_ID", SqlDbType.Int,4)			};
            parameters[0].Value = bt_ID;

            // The model is created before the query but is only returned when a row exists; with
            // no row the method returns null, so callers must check for it.
            MelnoLia.Model.dorbefen_BuildTask model = new MelnoLia.Model.dorbefen_BuildTask();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull values become an empty string through ToString, so each numeric or date
                // column is parsed only when non-empty and otherwise keeps the model's initial
                // value.
                if (ds.Tables[0].Rows[0]["bt_ID"].ToString() != "")
                {
                    model.bt_ID = int.Parse(ds.Tables[0].Rows[0]["bt_ID"].ToString());
                }
                // String columns are copied directly, with a NULL becoming the empty string rather
                // than null.
                model.bt_Gid = ds.Tables[0].Rows[0]["bt_Gid"].ToString();
                model.bt_Body = ds.Tables[0].Rows[0]["bt_Body"].ToString();
                if (ds.Tables[0].Rows[0]["bt_Body_Id"].ToString() != "")
                {
                    model.bt_Body_Id = int.Parse(ds.Tables[0].Rows[0]["bt_Body_Id"].ToString());
                }
                model.bt_Body_Act = ds.Tables[0].Rows[0]["bt_Body_Act"].ToString();
                if (ds.Tables[0].Rows[0]["bt_State"].ToString() != "")
                {
                    model.bt_State = int.Parse(ds.Tables[0].Rows[0]["bt_State"].ToString());
                }
                model.bt_Refer = ds.Tables[0].Rows[0]["bt_Refer"].ToString();
                if (ds.Tables[0].Rows[0]["bt_AddTime"].ToString() != "")
                {
                    // DateTime.Parse works on the text form of the stored value, so it relies on
                    // the current culture reading back the string it produced.
                    model.bt_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["bt_AddTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["bt_FulTime"].ToString() != "")
                {
                    model.bt_FulTime = DateTime.Parse(ds.Tables[0].Rows[0]["bt_FulTime"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 批量获取数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select bt_ID,bt_Gid,bt_Body,bt_Body_Id,bt_Body_Act,bt_State,bt_Refer,bt_AddTime,bt_FulTime ");
            strSql.Append(" FROM dorbefen_BuildTask ");
            // Trim is called on strWhere, so it must not be null; an empty or whitespace-only
            // filter returns every row, and any other text is appended as-is after where, e.g.
            // "bt_State=0" gives ... where bt_State=0.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

    }
}
