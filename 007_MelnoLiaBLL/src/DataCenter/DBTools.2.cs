/*
 * Counts the rows of a table that match a condition by building a "select count(1) ... where ..."
 * query from both argument strings and running it through DbHelperSQL.Query.
 */
namespace MelnoLia.BLL.DataCenter
{
    /// <summary>
    /// 常用数据库访问操作方法
    /// 比如获取某个表的记录数之类的常见方法
    /// </summary>
    public static class DBTools
    {
        /// <summary>
        /// 得到某个表的符合条件的记录数
        /// </summary>
        /// <param name="tabName">表名称</param>
        /// <param name="whEre">条件</param>
        /// <returns>返回符合 whEre 条件的记录数</returns>
        public static int GetConentCount(string tabName, string whEre)
        {
            int sumconis = 0;
            System.Data.DataSet ds = MelnoLia.Utility.DbHelperSQL.Query(string.Format("select count(1) from {0} where {1}", tabName, whEre));
            if (ds.Tables.Count > 0)
            {
                // The count arrives as the single cell of the first row, which is read as text and
                // parsed. If the DataSet holds no table, 0 is returned.
                sumconis = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return sumconis;
        }
    }
}
