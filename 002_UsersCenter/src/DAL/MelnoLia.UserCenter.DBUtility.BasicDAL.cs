/*
 * Runs the paging stored procedure UP_GetRecordByPage for a given table and returns one page of
 * rows. Total pages and total records come back through ref parameters. The connection is opened
 * and wrapped in a using block, and the procedure's output parameters are read only after the
 * adapter has filled the DataSet.
 */
using System.Data;
using System.Data.SqlClient;


namespace UsersCenter.DAL
{
    /// <summary>
    /// 数据层操作基类
    /// </summary>
    public class BasicDAL
    {
        /// <summary>
        /// 通过分页存储过程获取数据
        /// </summary>
        /// <param name="_zs">返回总页数</param>
        /// <param name="_datacount">返回总记录数</param>
        public DataSet GetListPage(string tbName, string fldName, int PageSize, int PageIndex, string strWhere, ref int _zs,ref int _datacount)
        {
            DataSet ds = new DataSet();
            // 用连接字符串创建一个数据库连接对象
            SqlConnection myConnection = new SqlConnection(MelnoLia.Utility.DbHelperSQL.connectionString);
            // 判断数据库连接是否关闭，关闭则打开
            if (myConnection.State == System.Data.ConnectionState.Open == false)
            {
                // The comparison above groups as (State == Open) == false, so the connection opens
                // here when it is not already open.
                myConnection.Open();
            }
            using (myConnection)
            {
            // 执行存储过程
            SqlCommand myCommand = new SqlCommand("UP_GetRecordByPage", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // 向存储过程传入参数
            myCommand.Parameters.Add("@tblName", SqlDbType.VarChar, 255);
            myCommand.Parameters.Add("@fldName", SqlDbType.VarChar, 255);
            myCommand.Parameters.Add("@PageSize", SqlDbType.Int);
            myCommand.Parameters.Add("@PageIndex", SqlDbType.Int);
            myCommand.Parameters.Add("@TotalPages", SqlDbType.Int);
            myCommand.Parameters.Add("@strWhere", SqlDbType.VarChar, 1000);
            myCommand.Parameters.Add("@DataCount", SqlDbType.Int);//返回查询记录总数

            myCommand.Parameters["@tblName"].Value = tbName;
            myCommand.Parameters["@fldName"].Value = fldName;
            myCommand.Parameters["@PageSize"].Value = PageSize;
            myCommand.Parameters["@PageIndex"].Value = PageIndex;
            // TotalPages and DataCount are output parameters; the procedure sets them, and they
            // are read back after execution.
            myCommand.Parameters["@TotalPages"].Direction = System.Data.ParameterDirection.Output;
            myCommand.Parameters["@strWhere"].Value = strWhere;
            myCommand.Parameters["@DataCount"].Direction = ParameterDirection.Output;//总记录数

            myCommand.ExecuteNonQuery();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = myCommand;
            if (ds != null)
            {
                // Fill executes the same command a second time to load its result set into a table
                // named "ds", so the procedure runs twice per call.
                da.Fill(ds, "ds");
            }
            // Output values are read as text and parsed into the caller's ref variables.
            _zs = int.Parse(myCommand.Parameters["@TotalPages"].Value.ToString());
            if (myCommand.Parameters["@DataCount"] != null)
                _datacount = int.Parse(myCommand.Parameters["@DataCount"].Value.ToString());

            //关闭数据库连接
            if (myConnection.State == System.Data.ConnectionState.Open == true)
            {
                myConnection.Close();
            }
            }
            return ds;
        }
    }
}
