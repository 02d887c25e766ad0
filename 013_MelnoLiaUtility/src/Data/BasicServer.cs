/*
 * Lists user tables and the columns of one table from SQL Server's INFORMATION_SCHEMA views,
 * returned as the first DataTable of a DbHelperSQL.Query result.
 */
using System.Data;
using System.Data.SqlClient;

namespace MelnoLia.Utility.Data
{
    /// <summary>
    /// 数据库结构信息 (INFORMATION_SCHEMA)
    /// </summary>
    public static class BasicServer
    {
        /// <summary>
        /// 全部用户表，列 name
        /// </summary>
        public static DataTable GetAllTableName()
        {
            // Only base tables are listed, so views are left out. The names are sorted
            // alphabetically.
            return DbHelperSQL.Query("select TABLE_NAME as name from INFORMATION_SCHEMA.TABLES where TABLE_TYPE='BASE TABLE' order by TABLE_NAME").Tables[0];
        }

        /// <summary>
        /// 表的全部字段，列 name、type，按字段顺序
        /// </summary>
        public static DataTable GetAllColumsByTableName(string tableName)
        {
            return Columns("COLUMN_NAME as name, DATA_TYPE as type", tableName);
        }

        /// <summary>
        /// 表的字段信息，列 name、type、length、isnull，按字段顺序(第一行为第一个字段，即主键)
        /// </summary>
        public static DataTable GetColumsInfoByTableName(string tableName)
        {
            // length is NULL for non-character types. isnull holds the text YES or NO.
            return Columns("COLUMN_NAME as name, DATA_TYPE as type, CHARACTER_MAXIMUM_LENGTH as length, IS_NULLABLE as isnull", tableName);
        }

        private static DataTable Columns(string fields, string tableName)
        {
            // The table name is bound as a parameter while the column list is spliced in, so only
            // the two fixed field lists above are used. ORDINAL_POSITION keeps the table's
            // declared column order.
            return DbHelperSQL.Query("select " + fields + " from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME=@table order by ORDINAL_POSITION",
                new SqlParameter("@table", tableName)).Tables[0];
        }
    }
}
