/*
 * Reads a single page's CustomClassId by its spe_ID and returns it as a string, or an empty string
 * when no row matches.
 */
using System.Text;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using System.Data;
using MelnoLia.Utility;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 单页服务层
    /// </summary>
    public class SinglePageServer
    {
        public static string GetCustomClassIdById(int id)
        {
            StringBuilder sb = new StringBuilder();
            // The id is an int, so it is concatenated into the SQL without quotes.
            sb.Append("select CustomClassId from dorbefen_SinglePage where spe_ID=" + id);

            DataSet ds= MelnoLia.Utility.DbHelperSQL.Query(sb.ToString());

            string returns = string.Empty;

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                returns = ds.Tables[0].Rows[0][0].ToString();
            }


            return returns;
        }

    }
}
