/*
 * Static helpers that reshape and slice in-memory DataTables and count rows through a SQL query.
 * ConvertRowToColumns pivots cell values into new columns and merges rows that share a
 * first-column value. SelectTop and GetPagedTable copy a range of rows into an empty clone of the
 * source schema. GetConentCount builds a count query on the first table name that SelTable takes
 * from a comma-separated list, then reads back the single scalar cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MelnoLia.Utility;
namespace MelnoLia.BLL.DataCenter
{
    /// <summary>
    /// æ•°æ®æ“ä½œç±»
    /// </summary>
    public static class DBTools
    {
        /// <summary>
        /// è¡Œè½¬æ¢åˆ—--ä¸“åˆ©æœç´¢(ä¸ºæ”¯æŒå°¼åŠ æ‹‰ç“œæ•°æ®åº“)
        /// </summary>
        /// <param name="dt">æ•°æ®é›†</param>
        /// <param name="rowtocolumns">è½¬æ¢æ ¼å¼(SQLï¼šmax(pat_appcgdate):PatAppCGDate|max(pat_pubcgdate):PatPubCGDateï¼‰</param>
        public static DataTable ConvertRowToColumns(DataTable dt, string rowtocolumns)
        {
              // Each "key:value" pair in rowtocolumns becomes one entry here. The cells of the key
              // column name the new columns, and the cells of the value column fill them.
              Dictionary<string, string> ht = new Dictionary<string, string>();

            // Clone copies the schema but no rows, so the result starts with all of dt's columns
            // and gains one more for each distinct key cell.
            DataTable ndt = dt.Clone();
            ndt.TableName = "t";
            if (!string.IsNullOrEmpty(rowtocolumns) && rowtocolumns.Split('|').Length > 0)
            {
                // Pairs are separated by '|' and split on ':'. A piece without ':' is skipped, and
                // a repeated key keeps its first value.
                string[] t = rowtocolumns.Split('|');
                foreach (string i in t)
                {
                    string[] n = i.Split(':');
                    if (n.Length > 1)
                    {
                        string key = n[0];
                        string value = n[1];
                        if (!ht.ContainsKey(key))
                        {
                            ht.Add(key, value);
                        }
                    }
                }
            }
            // Holds each first-column value that has already produced a result row, so later rows
            // with that value are merged into it.
            Dictionary<string, string> dicvalue = new Dictionary<string, string>();
            //å¯¹äºmaxï¼ˆå¤šè¡Œï¼‰ + groupæƒ…å†µä¸‹å¤„ç† åºå¿…é¡»æ˜¯ç¬¬ä¸€åˆ—çš„
            DataRow dr = null;
            foreach (DataRow row in dt.Rows)
            {
                // A new result row starts only for an unseen first-column value. Otherwise dr
                // stays the row from the most recent new value, so rows with equal first-column
                // values must be adjacent to merge into the right row.
                if (!dicvalue.ContainsKey(row[0].ToString()))
                {
                    dr = ndt.NewRow();
                }

                // Trace with columns Id, Field, Val and rowtocolumns "Field:Val". Row (1, A, 10)
                // adds column A and sets A=10. Row (1, B, 20) reuses the same result row, adds
                // column B and sets B=20. The merged row ends with Field as B and Val empty.
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    //å¦‚æœåŒ…å«å­—æ®µ
                    if (ht.ContainsKey(row.Table.Columns[i].ColumnName))
                    {
                        //æ˜¯å¦åŒ…å«è½¬æ¢çš„åˆ—å
                        if (!ndt.Columns.Contains(row[i].ToString()))
                        {
                            //åˆ›å»ºåˆ—
                            ndt.Columns.Add(row[i].ToString());
                        }
                    }
                    // The new column is created while the key column is visited. The key column
                    // must therefore come before its value column, or dr[vs] finds no such column.
                    bool isExist = false;
                    foreach (KeyValuePair<string, string> de in ht)
                    {
                        //åˆ¤æ–­éœ€è¦è½¬æ¢çš„åˆ—å
                        if (row.Table.Columns[i].ColumnName == de.Value)
                        {
                            // The key column's cell in this same row names the target column.
                            string vs = row[de.Key].ToString();
                            dr[vs] = row[i];
                            isExist = true;
                        }
                    }
                    // Cells not routed to a pivot column are copied by position, so the grouping
                    // and key columns keep the values of the last merged row.
                    if (!isExist)
                    {
                        dr[i] = row[i];
                    }
                }
                if (!dicvalue.ContainsKey(row[0].ToString()))
                {
                    dicvalue.Add(row[0].ToString(), row[0].ToString());
                    // The row is added only when its key is first seen. Later rows edit the same
                    // DataRow object in place, so their changes still show in ndt.
                    ndt.Rows.Add(dr);
                }

            }
            return ndt;
        }

      
        
        /// <summary>
        /// å–å‰å‡ è¡Œæ•°æ®é›†
        /// </summary>
        /// <param name="oDT"></param>
        /// <returns></returns>
        public static DataTable SelectTop(int Top,DataTable oDT)
        {
            // With fewer rows than Top, the same instance is returned, not a copy, so changes to
            // the result reach oDT. A Top of zero or below yields an empty clone.
            if (oDT.Rows.Count < Top) return oDT;

            DataTable newTable = oDT.Clone();
            // The always-true filter "1=1" returns every row as an array for the indexed copy
            // loop, and ImportRow copies each one into the clone.
            DataRow[] rows = oDT.Select("1=1");
            for (int i = 0; i < Top; i++)
            {
                newTable.ImportRow(rows[i]);
            }
            return newTable;
        }

        /// <summary>
        /// The rows of page PageIndex (counted from 1) when the table is cut into pages of PageSize rows.
        /// </summary>
        public static DataTable GetPagedTable(DataTable dt, int PageIndex, int PageSize)
        {
            DataTable newTable = dt.Clone();
            // Example: PageIndex 2 with PageSize 10 copies rows 10 to 19. A page past the end
            // gives an empty table. A PageIndex below 1 makes the start index negative, which
            // dt.Rows rejects on a non-empty table.
            int rowBegin = (PageIndex - 1) * PageSize;
            for (int i = rowBegin; i < rowBegin + PageSize && i < dt.Rows.Count; i++)
            {
                newTable.ImportRow(dt.Rows[i]);
            }
            return newTable;
        }

        /// <summary>
        /// è·å–å­˜åœ¨æ•°æ®æ•°é‡
        /// </summary>
        /// <param name="tabName">è¡¨å</param>
        /// <param name="whEre">æ¡ä»¶</param>
        /// <returns></returns>
        public static int GetConentCount(string tabName, string whEre)
        {
            int retun = 0;
            // whEre is placed after "where" exactly as given, so callers pass a complete
            // condition. Only the first name of a comma list is counted.
            DataSet dt = DbHelperSQL.Query(string.Format("select count(1) from {0} where {1}", SelTable(tabName), whEre));
            if (dt.Tables.Count > 0)
            {
                // The count query yields one row with one cell, parsed here. If no table is
                // returned, the result stays 0.
                retun = Int32.Parse(dt.Tables[0].Rows[0][0].ToString());
            }
            return retun;
        }

        /// <summary>
        /// å½“æ”¯æŒå¤šè¡¨æŸ¥æ‰¾æ—¶ï¼Œåªå–ç¬¬ä¸€ä¸ªè¡¨ååšä¸ºæ¡ä»¶
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string SelTable(string tableName)
        {
            string re = string.Empty;
            if (!string.IsNullOrEmpty(tableName))
            {
                // Example: "Orders,Items" gives "Orders". A name without commas comes back whole,
                // and null or empty input gives an empty string.
                string[] t = tableName.Split(',');
                if (t != null && t.Length >= 1)
                {
                    re = t[0].ToString();
                }
                else
                {
                    re = tableName;
                }
            }
            return re;
        }
    }

}
