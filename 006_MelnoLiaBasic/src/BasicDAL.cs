/*
 * Paging helpers built on stored procedures, plus a table-to-sort-clause map. GetListPage passes
 * the table, sort field, page size and index, and a where clause to UP_GetRecordByPage, and reads
 * the page count and row count from output parameters. GetListPageBySql passes a whole SQL
 * statement to UP_Global_GetPageWithCount and computes the page count itself.
 * GetFldNameByTableName gives the default "id desc" sort for known tables, using SelTable to take
 * the first name of a comma-separated list. Each paging call opens its own connection, which the
 * using block closes.
 */
using System;
using System.Data.SqlClient;

using MelnoLia.Utility;
using System.Data;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 页面调用
    /// </summary>
    public class BasicDAL
    {
        public BasicDAL()
        { }

        /// <summary>
        /// 选表
        /// </summary>
        /// <param name="tableName"></param>
        private static string SelTable(string tableName)
        {
            string xyTableName = string.Empty;
            if (!string.IsNullOrEmpty(tableName))
            {
                string[] strtables = tableName.Split(',');
                if (strtables != null && strtables.Length >= 1)
                {
                    xyTableName = strtables[0].ToString();
                }
                else
                {
                    xyTableName = tableName;
                }
            }
            return xyTableName;
        }

        /// <summary>
        /// 根据表名获取对应的ID
        /// </summary>
        /// <param name="table">表名称item_product</param>
        /// <returns></returns>
        public static string GetFldNameByTableName(string table)
        {
            // The match is exact and case-sensitive, with no trimming, so unknown tables or names
            // with spaces give "". Example: "dorbefen_Soft" gives "s_ID desc".
            string fldname = string.Empty;
            if (!string.IsNullOrEmpty(table))
            {
                switch (SelTable(table))
                {
                    case "dorbefen_Article":
                        fldname = "art_ID desc";
                        break;

                    case "dorbefen_Soft":
                        fldname = "s_ID desc";
                        break;

                    case "dorbefen_CustomClass":
                        fldname = "cc_ID desc";
                        break;

                    case "dorbefen_PhotoClass":
                        fldname = "pc_ID desc";
                        break;

                    case "dorbefen_Video":
                        fldname = "v_ID desc";
                        break;
                }
            }
            return fldname;
        }


        #region 获取文章分页数据
        /// <summary>
        /// Outputs: _zs is the total page count and _datacount the total row count, both read from
        /// the procedure's output parameters.
        /// </summary>
        public DataSet GetListPage(string tbName, string fldName, int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            DataSet objDataSet = new DataSet();
            
            SqlConnection objConnection = new SqlConnection(DbHelperSQL.connectionString);
            if (objConnection.State != ConnectionState.Open)
            {
                objConnection.Open();
            }

            using (objConnection)
            {
            SqlCommand objCommand = new SqlCommand("UP_GetRecordByPage", objConnection);
        
            objCommand.CommandType=CommandType.StoredProcedure;
            objCommand.Parameters.Add("@tblName", SqlDbType.VarChar, 255);
            objCommand.Parameters.Add("@fldName", SqlDbType.VarChar, 255);
            objCommand.Parameters.Add("@PageSize", SqlDbType.Int);
            objCommand.Parameters.Add("@PageIndex", SqlDbType.Int);
            objCommand.Parameters.Add("@TotalPages", SqlDbType.Int);
            objCommand.Parameters.Add("@strWhere", SqlDbType.VarChar, 1000);
            objCommand.Parameters.Add("@DataCount", SqlDbType.Int);
            objCommand.Parameters["@tblName"].Value = tbName;
            objCommand.Parameters["@fldName"].Value = fldName;
            objCommand.Parameters["@PageSize"].Value = PageSize;
            objCommand.Parameters["@PageIndex"].Value = PageIndex;
            objCommand.Parameters["@TotalPages"].Direction = ParameterDirection.Output;
            objCommand.Parameters["@strWhere"].Value = strWhere;
            objCommand.Parameters["@DataCount"].Direction = ParameterDirection.Output;
            // The procedure runs twice: ExecuteNonQuery here, and Fill below runs the same command
            // again to read the rows. The output values are read after Fill.
            objCommand.ExecuteNonQuery();

            SqlDataAdapter xyDA = new SqlDataAdapter();
            xyDA.SelectCommand = objCommand;

            if (objDataSet != null)
            {
                xyDA.Fill(objDataSet, "ds");
            }
            // If the procedure leaves @TotalPages null, ToString gives "" and int.Parse throws a
            // FormatException.
            _zs = int.Parse(objCommand.Parameters["@TotalPages"].Value.ToString());

            if (objCommand.Parameters["@DataCount"] != null)
            {
                _datacount = int.Parse(objCommand.Parameters["@DataCount"].Value.ToString());
            }

            if (objConnection.State == ConnectionState.Open)
            {
                objConnection.Close();
            }
            }
            return objDataSet;
        }

        #endregion

        #region 获取分页数据
        public DataSet GetListPageBySql( string mysql, int pageindex, int pagesize, ref int _zs, ref int _datacount)
        {
            DataSet objDataSet = new DataSet();
        
            SqlConnection objConnection = new SqlConnection(DbHelperSQL.connectionString);
            if (objConnection.State != ConnectionState.Open)
            {
                objConnection.Open();
            }
            using (objConnection)
            {
            SqlCommand objCommand = new SqlCommand("UP_Global_GetPageWithCount", objConnection);
            objCommand.CommandType = CommandType.StoredProcedure;
            objCommand.Parameters.Add("@sql", SqlDbType.VarChar, 4000);
            objCommand.Parameters.Add("@pageindex", SqlDbType.Int, 255);
            objCommand.Parameters.Add("@pagesize", SqlDbType.Int);
            objCommand.Parameters.Add("@pagecount", SqlDbType.BigInt);
            objCommand.Parameters["@sql"].Value = mysql;
            objCommand.Parameters["@pageindex"].Value = pageindex;
            objCommand.Parameters["@pagesize"].Value = pagesize;
            objCommand.Parameters["@pagecount"].Direction = ParameterDirection.Output;
            objCommand.ExecuteNonQuery();

            SqlDataAdapter xyDA = new SqlDataAdapter();
            xyDA.SelectCommand = objCommand;

            if (objDataSet != null)
            {
                // Fill names the result sets "t", "t1", "t2" and so on in order.
                xyDA.Fill(objDataSet, "t");
            }
            if (objCommand.Parameters["@pagecount"] != null)
            {
                _datacount = int.Parse(objCommand.Parameters["@pagecount"].Value.ToString());
            }

            if (objConnection.State == ConnectionState.Open)
            {
                objConnection.Close();
            }
            }
            // Pages = ceiling(rows / pagesize), e.g. 45 rows at 10 per page gives ceil(4.5) = 5. A
            // pagesize of 0 yields infinity or NaN, and int.Parse then throws.
            double xycount =double.Parse(_datacount.ToString());
            double xypage =double.Parse(pagesize.ToString());
            _zs = int.Parse(Math.Ceiling(xycount / xypage).ToString());

            DataSet xyTempDataSet = new DataSet();
            // Only the second result set ("t1") is returned; if the procedure returns fewer sets,
            // Tables["t1"] is null and Copy throws. Copying detaches the table, since a DataTable
            // can belong to only one DataSet.
            xyTempDataSet.Tables.Add(objDataSet.Tables["t1"].Copy());
            return xyTempDataSet;
        }

        #endregion
    }
}
