/*
 * Builds INSERT, UPDATE and DELETE statements for SQL Server and runs them through DbHelperSQL.
 * Insert and Update take a Hashtable that maps column names to values. Each operation has two
 * overloads: one uses the table name as given, and the other first resolves the name through
 * PlugFunction.GetDBTableName from a plugin name and a logical table name. The SQL text starts as
 * a template with $TABLENAME$, $FIELD$, $VALUE$ and $q$ markers, and each marker is then replaced.
 * Column values travel as SqlParameter objects, while table names and where-conditions are written
 * into the text as given.
 */
using System;
using System.Web;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using MelnoLia.Utility;
using System.Data.SqlClient;
namespace MelnoLia.Plug
{
    public class Dal
    {
        public Dal()
        { }

        #region 插入数据
        public static int Insert(Hashtable tb, string cTableName)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into $TABLENAME$(");
            strSql.Append("$FIELD$)");
            strSql.Append(" values (");
            strSql.Append("$VALUE$)");
            // @@IDENTITY returns the last identity value created in the session, so the new key
            // comes back in the same round trip as the insert.
            strSql.Append(";select @@IDENTITY");

            List<SqlParameter> parameterList = new List<SqlParameter>();
            int i = 0;
            string _Key = "";
            string _Value = "";
            foreach (DictionaryEntry _o in tb)
            {
                i++;
                // Each key serves as the column name and, with @ prefixed, as the parameter name,
                // so it must be valid in both roles. Hashtable keys are unique, so no parameter
                // name repeats.
                parameterList.Add(new SqlParameter("@" + _o.Key.ToString(), _o.Value));
                _Key = _Key + _o.Key.ToString() + ",";
                _Value = _Value + "@" + _o.Key.ToString() + ",";
            }
            // TrimEnd removes the trailing comma the loop leaves. An empty Hashtable leaves both
            // lists empty.
            strSql.Replace("$FIELD$", _Key.TrimEnd(','));
            strSql.Replace("$VALUE$", _Value.TrimEnd(','));
            strSql.Replace("$TABLENAME$", cTableName);
            SqlParameter[] parameter = parameterList.ToArray();

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameter);
            // A null result maps to 0, so callers cannot tell that case apart from an identity of
            // 0.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 插件自动获取表前缀
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="PlugName"></param>
        /// <param name="cTableName"></param>
        /// <returns></returns>
        public static int Insert(Hashtable tb,string PlugName, string cTableName)
        {

            // Builds the same statement as the two-argument overload. The only difference is where
            // the table name comes from.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into $TABLENAME$(");
            strSql.Append("$FIELD$)");
            strSql.Append(" values (");
            strSql.Append("$VALUE$)");
            strSql.Append(";select @@IDENTITY");

            List<SqlParameter> parameterList = new List<SqlParameter>();
            int i = 0;
            string _Key = "";
            string _Value = "";
            foreach (DictionaryEntry _o in tb)
            {
                i++;
                parameterList.Add(new SqlParameter("@" + _o.Key.ToString(), _o.Value));
                _Key = _Key + _o.Key.ToString() + ",";
                _Value = _Value + "@" + _o.Key.ToString() + ",";
            }
            strSql.Replace("$FIELD$", _Key.TrimEnd(','));
            strSql.Replace("$VALUE$", _Value.TrimEnd(','));
            // The table name used here is whatever GetDBTableName returns for this plugin and
            // logical name.
            strSql.Replace("$TABLENAME$", PlugFunction.GetDBTableName(PlugName, cTableName));
            SqlParameter[] parameter = parameterList.ToArray();

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameter);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion

       

        #region 删除信息
        /// <summary>
        /// Deletes the rows matching wHere and returns the result of DbHelperSQL.ExecuteSql. wHere
        /// is written verbatim after "where", so it must be a complete condition such as "id=5",
        /// and no parameters are attached.
        /// </summary>
        public static int Delete(string cTableName,string wHere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from $TABLENAME$ where $q$");
            strSql.Replace("$TABLENAME$", cTableName);
            strSql.Replace("$q$", wHere);
            return DbHelperSQL.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 插件自动获取表前缀
        /// </summary>
        /// <param name="cTableName"></param>
        /// <param name="wHere"></param>
        /// <returns></returns>
        public static int Delete(string PlugName, string cTableName, string wHere)
        {
            // Same as the two-argument Delete, except that the table name is resolved through the
            // plugin's config.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from $TABLENAME$ where $q$");
            strSql.Replace("$TABLENAME$", PlugFunction.GetDBTableName(PlugName,cTableName));
            strSql.Replace("$q$", wHere);
            return DbHelperSQL.ExecuteSql(strSql.ToString());
        }
        #endregion

        #region 修改表数据
        /// <summary>
        /// 插件自动获取表前缀
        /// </summary>
        public static int Update(Hashtable tb, string PlugName, string cTableName, string wHere)
        {
            // For example, tb {a:1, b:2} gives "update T set a=@a,b=@b where <wHere>". The
            // set-list parameters are attached to the command, so wHere can refer to @a and @b
            // too. The result of ExecuteSql is converted to int, with 0 when it is null.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("update $TABLENAME$ set");
            strSql.Append(" $FIELD$");
            strSql.Append(" where $q$");

            List<SqlParameter> parameterList = new List<SqlParameter>();
            int i = 0;
            string _Key = "";
            foreach (DictionaryEntry _o in tb)
            {
                i++;
                parameterList.Add(new SqlParameter("@" + _o.Key.ToString(), _o.Value));
                _Key = _Key + _o.Key.ToString() + "=@" + _o.Key.ToString() + ",";
            }
            strSql.Replace("$FIELD$", _Key.TrimEnd(','));
            strSql.Replace("$q$", wHere);
            strSql.Replace("$TABLENAME$", PlugFunction.GetDBTableName(PlugName,cTableName));
            SqlParameter[] parameter = parameterList.ToArray();

            object obj = DbHelperSQL.ExecuteSql(strSql.ToString(), parameter);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// Same as the plugin overload, except that cTableName is used directly as the table name.
        /// </summary>
        public static int Update(Hashtable tb, string cTableName, string wHere)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("update $TABLENAME$ set");
            strSql.Append(" $FIELD$");
            strSql.Append(" where $q$");

            List<SqlParameter> parameterList = new List<SqlParameter>();
            int i = 0;
            string _Key = "";
            foreach (DictionaryEntry _o in tb)
            {
                i++;
                parameterList.Add(new SqlParameter("@" + _o.Key.ToString(), _o.Value));
                _Key = _Key + _o.Key.ToString() + "=@" + _o.Key.ToString() + ",";
            }
            strSql.Replace("$FIELD$", _Key.TrimEnd(','));
            strSql.Replace("$q$", wHere);
            strSql.Replace("$TABLENAME$", cTableName);
            SqlParameter[] parameter = parameterList.ToArray();

            object obj = DbHelperSQL.ExecuteSql(strSql.ToString(), parameter);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        #endregion

    }
}
