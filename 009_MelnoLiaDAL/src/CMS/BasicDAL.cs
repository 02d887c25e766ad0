/*
 * Fetches one page of rows from SQL Server through two paging stored procedures and reports the
 * page count and record count to the caller through ref parameters. GetListPage sends a table,
 * sort clause and filter to UP_GetRecordByPage, falling back to a per-table default sort chosen by
 * GetFldNameByTableName, which uses SelTable to get the first table name. GetListPageBySql sends a
 * caller-written query to UP_Global_GetPageWithCount and works out the page count itself from the
 * record count. Each call opens and closes its own connection using DbHelperSQL.connectionString.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MelnoLia.Utility;

namespace MelnoLia.DAL.CMS
{
    /// <summary>
    /// 数据访问类（基础类库）
    /// </summary>
    public class BasicDAL
    {
        #region 私有方法
        /// <summary>
        /// Returns the text before the first comma, so "dorbefen_Article,x" gives
        /// "dorbefen_Article"; null or empty input gives an empty string.
        /// </summary>
        private static string SelTable(string tableName)
        {
            string _ReturnString = string.Empty;
            if (!string.IsNullOrEmpty(tableName))
            {
                string[] _tablename = tableName.Split(',');
                if (_tablename != null && _tablename.Length >= 1)
                {
                    _ReturnString = _tablename[0].ToString();
                }
                else
                {
                    _ReturnString = tableName;
                }
            }
            return _ReturnString;
        }
        #endregion
        #region 公共成员
        /// <summary>
        /// 返回指定参数管理的表默认排序方式 orderby 
        /// </summary>
        /// <param name="table">数据表名称</param>
        /// <returns>默认排序字段及方向（如 art_ID desc），未匹配时返回空字符串</returns>
        public static string GetFldNameByTableName(string table)
        {
            string rev = string.Empty;
            if (!string.IsNullOrEmpty(table))
            {
                // Matching is exact and case-sensitive on the first table name only; any other
                // name falls through to default and the method returns an empty string.
                switch (SelTable(table))
                {
                    case "dorbefen_Article":
                        rev = "art_ID desc";
                        break;
                    case "dorbefen_Soft":
                        rev = "s_ID desc";
                        break;
                    case "dorbefen_CustomClass":
                        rev = "cc_ID desc";
                        break;
                    case "dorbefen_PhotoClass":
                        rev = "pc_ID desc";
                        break;
                    case "dorbefen_Video":
                        rev = "v_ID desc";
                        break;
                    default:
                        break;
                }
            }
            return rev;
        }

        /// <summary>
        /// 获取存储过程 取得一定条件下的记录
        /// </summary>
        /// <param name="tbName">数据表名</param>
        /// <param name="fldName">查询的字段</param>
        /// <param name="PageSize">每页多少条</param>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="_zs">返回页数</param>
        /// <param name="_datacount">返回记录数</param>
        public DataSet GetListPage(string tbName, string fldName, int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // A null or empty sort clause is replaced by the table's default, which can itself be
            // empty for an unknown table.
            if (string.IsNullOrEmpty(fldName))
            {
                fldName = GetFldNameByTableName(tbName);
            }
            DataSet ds = new DataSet();
            SqlConnection myConnection = new SqlConnection(DbHelperSQL.connectionString);
            if (myConnection.State != System.Data.ConnectionState.Open)
            {
                myConnection.Open();
            }
            // The connection is already open here; the using block disposes it even if the command
            // throws, and the explicit Close at the end runs only on success.
            using (myConnection)
            {
            SqlCommand cmd = new SqlCommand("UP_GetRecordByPage", myConnection);
            cmd.CommandType = CommandType.StoredProcedure;
            //定义参数    
            cmd.Parameters.Add("@tblName", SqlDbType.VarChar, 255);
            cmd.Parameters.Add("@fldName", SqlDbType.VarChar, 255);
            cmd.Parameters.Add("@PageSize", SqlDbType.Int);
            cmd.Parameters.Add("@PageIndex", SqlDbType.Int);
            cmd.Parameters.Add("@TotalPages", SqlDbType.Int);
            cmd.Parameters.Add("@strWhere", SqlDbType.VarChar, 1000);
            cmd.Parameters.Add("@DataCount", SqlDbType.Int);
            //调用带参数的SQL语句或SP语句,赋值    
            cmd.Parameters["@tblName"].Value = tbName;
            cmd.Parameters["@fldName"].Value = fldName;
            cmd.Parameters["@PageSize"].Value = PageSize;
            cmd.Parameters["@PageIndex"].Value = PageIndex;
            cmd.Parameters["@TotalPages"].Direction = ParameterDirection.Output;
            cmd.Parameters["@strWhere"].Value = strWhere;
            cmd.Parameters["@DataCount"].Direction = ParameterDirection.Output;

            // The procedure runs here and again when Fill executes the same command, so the output
            // values read below come from the second run.
            cmd.ExecuteNonQuery();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = cmd;
            if (ds != null)
            {
                // Each result set of the procedure becomes a table, the first named "ds".
                sda.Fill(ds, "ds");
            }
            // int.Parse throws if the procedure leaves @TotalPages null, because the null value's
            // string form is empty.
            _zs = int.Parse(cmd.Parameters["@TotalPages"].Value.ToString());
            if (cmd.Parameters["@DataCount"] !=null)
            {
                // As with @TotalPages, a null @DataCount makes int.Parse throw.
                _datacount = int.Parse(cmd.Parameters["@DataCount"].Value.ToString());
            }
            if (myConnection.State == System.Data.ConnectionState.Open)
            {
                myConnection.Close();
            }
            }
            return ds;

        }

        /// <summary>
        /// 根据自已写的sql语句得到记录集
        /// </summary>
        /// <param name="mysql">sql语句</param>
        /// <param name="pageindex">页索引</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="_zs">总页面数</param>
        /// <param name="_datacount">记录数</param>
        /// <returns>DataSet</returns>
        public DataSet GetListPageBySql(string mysql, int pageindex, int pagesize, ref int _zs, ref int _datacount)
        {
            DataSet ds = new DataSet();
            SqlConnection myConnection = new SqlConnection(DbHelperSQL.connectionString);
            if (myConnection.State != System.Data.ConnectionState.Open)
            {
                myConnection.Open();
            }
            using (myConnection)
            {
            SqlCommand cmd = new SqlCommand("UP_Global_GetPageWithCount", myConnection);
            cmd.CommandType = CommandType.StoredProcedure;
            //定义参数    
            cmd.Parameters.Add("@sql", SqlDbType.VarChar, 4000);
            // The size given here is ignored for an Int parameter.
            cmd.Parameters.Add("@pageindex", SqlDbType.Int, 255);
            cmd.Parameters.Add("@pagesize", SqlDbType.Int);
            cmd.Parameters.Add("@pagecount", SqlDbType.Int);
            //调用带参数的SQL语句或SP语句,赋值    
            cmd.Parameters["@sql"].Value = mysql;
            cmd.Parameters["@pageindex"].Value = pageindex;
            cmd.Parameters["@pagesize"].Value = pagesize;
            // Despite its name, @pagecount carries the total record count, which is copied to
            // _datacount below.
            cmd.Parameters["@pagecount"].Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = cmd;
            if (ds != null)
            {
                // Fill names the result sets "t", "t1", "t2" and so on, in the order the procedure
                // returns them.
                sda.Fill(ds, "t");
            }
            if (cmd.Parameters["@pagecount"] != null)
            {
                // A null @pagecount value makes int.Parse throw; the count is also needed below to
                // work out _zs.
                _datacount = int.Parse(cmd.Parameters["@pagecount"].Value.ToString());
            }
            if (myConnection.State == System.Data.ConnectionState.Open)
            {
                myConnection.Close();
            }
            }
            double recordCount = double.Parse(_datacount.ToString());
            double pageSizeValue = double.Parse(pagesize.ToString());
            // Page count is the record count divided by page size, rounded up: 45 records at 10
            // per page gives 4.5, then 5. A page size of zero gives an infinite or NaN quotient,
            // and int.Parse then throws.
            _zs = int.Parse(Math.Ceiling(recordCount / pageSizeValue).ToString());
            DataSet ds1 = new DataSet();
            // Only the second result set is returned, copied into a new DataSet; if the procedure
            // returns fewer than two result sets, Tables["t1"] is null and Copy throws.
            ds1.Tables.Add(ds.Tables["t1"].Copy());
            return ds1;
        }
        #endregion
    }
}
