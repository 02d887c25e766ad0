/*
 * An HTTP handler that writes the custom-class tree as plain text: each node is
 * "label,id,type,table", nodes are joined by "|", and the trailing "|" is trimmed. GetClass walks
 * the cached class table depth-first from parent 0 and recurses right after writing each node, so
 * children follow their parent. cj holds the current depth for indentation, and dicCustomClass
 * stops any id from being written twice. An optional totable query parameter limits the walk to
 * classes of that content table.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using System.Collections.Generic;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Parse;

namespace MelnoLia.Web.Manage.col
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Hd_Get_CustomClass : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            StringBuilder sb = new StringBuilder();
            // Writing starts at parent id 0, the top level of the tree.
            GetClass(0, ref sb);
            context.Response.Write(sb.ToString().TrimEnd('|'));
        }

        protected string GetUrlToTable(string totable)
        {
            return totable;
        }
        MelnoLia.BLL.dorbefen_CustomClass bll_CC = new MelnoLia.BLL.dorbefen_CustomClass();

        Dictionary<string, string> dicCustomClass = new Dictionary<string, string>();//存储栏目ID
        /// <summary>
        /// Depth counter. It is raised before a node is written and lowered after its subtree, so
        /// it is 1 for top-level nodes.
        /// </summary>
        public int cj = 0;

        protected void GetClass(int pid, ref StringBuilder str)
        {
            DataTable dt_custom = new MelnoLia.BLL.dorbefen_CustomClass().getCacheCustomClass();
            DataRow[] rows;
            string str_where = string.Empty;
            int isStart=0;
            if (!string.IsNullOrEmpty(xytools.url_get("totable")))
            {
                str_where = string.Format(" cc_ConTable='{0}'", xytools.url_get("totable").Replace("'", "''"));
                isStart = 1;
            }
            // With totable at the root, no parent condition is added, so every class of that table
            // is a top-level candidate. Ones already written under their parent are skipped
            // through dicCustomClass.
            if (pid != 0 || isStart == 0)
            {
                if (isStart == 1) { str_where += " and "; }
                str_where += string.Format("cc_P_id={0} ", pid.ToString());
            }
            rows = dt_custom.Select(str_where);

            int item_id = 0;
            int bak_id = 0;
            for (int i = 0; i < rows.Length; i++)
            {
                item_id = int.Parse(rows[i]["cc_id"].ToString());
                bak_id = item_id;
                // Skipping ids already written prevents a node from appearing twice when the root
                // filter has no parent condition.
                if (dicCustomClass.ContainsKey(item_id.ToString()))
                {
                    continue;
                }
                dicCustomClass.Add(item_id.ToString(), item_id.ToString());
                cj++;

                string ss = Ne(cj, item_id, pid, rows[i]["cc_name"].ToString());
                str.Append(ss).Append(",").Append(item_id.ToString()).Append(",").Append(rows[i]["cc_type"].ToString()).Append(",").Append(rows[i]["cc_ConTable"].ToString()).Append("|");
                GetClass(bak_id, ref str);
                cj -= 1;
            }
        }

        protected string Ne(int x, int bid, int pid, string cname)
        {
            StringBuilder sb = new StringBuilder();

            string str = " ";
            // The string doubles on each pass, so depth 1 gives 2 spaces, depth 2 gives 4 and
            // depth 3 gives 8.
            for (int i = 0; i < x; i++) { str += str; }
            if (pid == 0)
            {
                sb.Append(cname ?? "");
            }
            else
            {
                // Nodes without children get "├" and nodes that have children get "└", as decided
                // by GetCustomInExist.
                if (!GetCustomInExist(bid))
                {
                    sb.Append(str + "├" + cname);
                }
                else
                {
                    sb.Append(str + "└" + cname);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reports whether any class, under the same totable filter, has this id as its parent.
        /// </summary>
        protected static bool GetCustomInExist(int pid)
        {
            DataTable dt_custom = new MelnoLia.BLL.dorbefen_CustomClass().getCacheCustomClass();
            string str_totable = string.Empty;
            if (!string.IsNullOrEmpty(xytools.url_get("totable")))
            {
                str_totable = string.Format("and cc_ConTable='{0}'", xytools.url_get("totable").Replace("'", "''"));
            }
            DataRow[] rows = dt_custom.Select(string.Format("cc_P_id={0} ", pid.ToString()) + str_totable);
            if (rows.Length > 0) { return true; } else { return false; }
        }

        /// <summary>
        /// Returning false gives each request its own handler instance, so dicCustomClass and cj
        /// start empty and at zero.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }



    }
}
