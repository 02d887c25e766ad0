/*
 * Answers requests from the column admin screens with plain-text payloads, chosen by the action
 * query value. Page_Load sends each request to one handler. The column tree walks the cached
 * column table recursively through GetClass, which uses Ne to build indented labels and
 * GetCustomInExist to test for children. The other handlers list data templates, list display
 * templates for a content table, or return the text of a column's input template file. Tree
 * building shares the depth counter cj and the dicCustomClass set of ids already written, both
 * held on the page instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using MelnoLia.Basic;
using MelnoLia.Utility;
using MelnoLia.Basic.BLL;
using System.Web.UI;
using System.Web;
using MelnoLia.Config;

namespace MelnoLia.Web.Manage.Column.Ajax
{
    public class Action : System.Web.UI.Page
    {
        /// <summary>
        /// Depth of the row being written during GetClass: it is raised before a row is written and
        /// lowered after its subtree, so top-level rows see 1.
        /// </summary>
        public int cj = 0;
        dorbefen_CustomClass bll_CC = new dorbefen_CustomClass();
        /// <summary>
        /// Ids already written to the tree. A column can be reached both by the filtered top-level
        /// query and by its parent's recursion, and this set makes sure it is written once.
        /// </summary>
        private Dictionary<string, string> dicCustomClass = new Dictionary<string, string>();

        /// <summary>
        /// 选择栏目
        /// </summary>
        protected void GetTree()
        {
            Response.ContentType = "text/plain";
            StringBuilder str = new StringBuilder();
            // Starts at parent id 0. Every record ends with a '|', so the trailing one is trimmed
            // before the response is written.
            GetClass(0, ref str);
            Response.Write(str.ToString().TrimEnd('|'));
        }

        protected void GetInputTemplate()
        {
            // The column id comes from the query string. If no model is found, or its template
            // file is missing, the response is an empty string.
            int cid = SafeConvert.ToInt(xytools.url_get("cid"));
            string get_str = string.Empty;
            try
            {
                Basic.BLL.dorbefen_CustomClass bll = new Basic.BLL.dorbefen_CustomClass();
                MelnoLia.Data.Model.dorbefen_CustomClass m = bll.GetModel(cid);
                if (m != null)
                {
                    string temp_path = Basic.TemplateServer.GetTemPathByGuid(m.cc_TemplateGuid);
                    // The template path from the GUID lookup is checked under the application root
                    // before it is read.
                    if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~" + temp_path)))
                    {
                        // The file is read with the encoding named in Config.Basic.Encoding.
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(System.Web.HttpContext.Current.Server.MapPath(temp_path), Encoding.GetEncoding(Config.Basic.Encoding)))
                        {
                            get_str = sr.ReadToEnd();
                            sr.Close();
                        }
                    }
                }
                xytools.write(get_str);
            }
            catch
            {
                // Any exception during lookup, path mapping or reading turns into an empty
                // response instead of an error page.
                xytools.write("");
            }
        }

        #region   栏目列表

        #region    栏目列表处


        /// <summary>
        /// Builds a tree label. The padding n starts as one space and doubles x times: x=1 gives 2
        /// spaces, x=2 gives 4, x=3 gives 8. Top-level rows (pid 0) get the bare name. Other rows
        /// get padding plus "├" when bid has no children in GetCustomInExist, or "└" when it has
        /// children.
        /// </summary>
        protected string Ne(int x, int bid, int pid, string cname)
        {
            StringBuilder sb = new StringBuilder();
            string n = " ";
            for (int i = 0; i < x; i++)
            {
                n += n;
            }
            if (pid == 0)
            {
                sb.Append(cname + "");
            }
            else
            {
                if (!GetCustomInExist(bid))
                {                    
                        sb.Append(n + "├" + cname);
                }
                else
                {
                    
                        sb.Append(n + "└" + cname);
                }
            }
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Appends the subtree under pid to str depth-first, as records of the form
        /// "label,id,type,table|".
        /// </summary>
        protected void GetClass(int pid, ref StringBuilder str)
        {
            DataTable dt = ColumnServer.CurrentCacheCustomClass();

            // Filter examples: with totable=dorbefen_article and pid 0, the filter is "
            // cc_ConTable='dorbefen_article'", so the top-level query returns every column of that
            // table. With pid 5 it becomes "... and cc_P_id=5 ". With no totable it is just
            // "cc_P_id=0 ".
            string filter = string.Empty;
            int hasFilter = 0;
            if (!string.IsNullOrEmpty(xytools.url_get("totable")))
            {
                filter = string.Format(" cc_ConTable='{0}'", xytools.url_get("totable").Replace("'", "''"));
                hasFilter = 1;
            }
            if (pid != 0 || hasFilter == 0)
            {
                if (hasFilter == 1)
                {
                    filter += " and ";
                }
                filter += string.Format("cc_P_id={0} ", pid.ToString());
            }

            DataRow[] rows = dt.Select(filter);
            int thisid = 0;
            int pid_ = 0;

            for (int i = 0; i < rows.Length; i++)
            {
                thisid = int.Parse(rows[i]["cc_id"].ToString());
                pid_ = thisid;
                // The first occurrence of an id wins; later occurrences are skipped along with
                // their subtree.
                if (dicCustomClass.ContainsKey(thisid.ToString()))
                {
                    continue;
                }
                else
                {
                    dicCustomClass.Add(thisid.ToString(), thisid.ToString());
                }
                cj++;
                // cj was just raised, so it holds this row's depth for the indentation.
                string aName = Ne(cj, thisid, pid, rows[i]["cc_name"].ToString());
                str.Append(aName)
                    .Append(",")
                    .Append(thisid.ToString())
                    .Append(",")
                    .Append(rows[i]["cc_type"].ToString())
                    .Append(",")
                    .Append(rows[i]["cc_ConTable"].ToString())
                    .Append("|");


                // Recursing here puts each column's children directly after it in the output.
                GetClass(pid_, ref str);

                // Restores the depth for the next sibling.
                cj--;
            }

        }

        /// <summary>
        /// Writes the data templates whose TemplateProjectId is 0 as "TemplateName,TemplateId"
        /// records. Records are separated by '|' with none after the last one.
        /// </summary>
        protected void GetExtField()
        {
            Basic.BLL.dorbefen_DataTemplate bll = new Basic.BLL.dorbefen_DataTemplate();
            Response.ContentType = "text/plain";
            StringBuilder str = new StringBuilder();
            System.Data.DataSet ds = bll.GetList(string.Format(" TemplateProjectId=0  "));
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                str.Append(ds.Tables[0].Rows[i]["TemplateName"].ToString());
                str.Append(",");
                str.Append(ds.Tables[0].Rows[i]["TemplateId"].ToString());

                if (i != ds.Tables[0].Rows.Count - 1)
                {
                    str.Append("|");
                }
            }

            Response.Write(str.ToString());
        }

        /// <summary>
        /// 选择模板后,动态获取模板信息
        /// </summary>
        protected void GetTemplateInfo()
        {
            Basic.BLL.dorbefen_Template bll = new Basic.BLL.dorbefen_Template();
            List<MelnoLia.Data.Model.dorbefen_Template> tem = new List<Data.Model.dorbefen_Template>();
            StringBuilder str = new StringBuilder();
            string[] type = new string[] { "type", "o_contable" };
            // Single quotes in o_contable are doubled so the value stays inside the literal. A
            // missing parameter matches an empty ConTable.
            tem = bll.GetModelList(string.Format("ConTable='{0}'", (xytools.url_get("o_contable") ?? string.Empty).Replace("'", "''")));

            // Each record is "TYPE,FilePath", joined by '|' with no trailing separator.
            for (int i = 0; i < tem.Count; i++)
            {
                Data.Model.dorbefen_Template m = tem[i];
                str.Append(m.TYPE);
                str.Append(",");
                str.Append(m.FilePath);
                if (i != tem.Count - 1)
                {
                    str.Append("|");
                }
            }
            // Clear drops anything already buffered, so the body holds only this list.
            Response.Clear();
            Response.Write(str.ToString());
        }

        protected string GetUrlToTable(string totable)
        {
            return totable;
        }

        /// <summary>
        /// Returns true when the cached table has a row whose cc_P_id equals pid, limited to the
        /// totable query value when one is given. For example, pid 5 with totable=dorbefen_article
        /// selects on "cc_P_id=5 and cc_ConTable='dorbefen_article'".
        /// </summary>
        protected static bool GetCustomInExist(int pid)
        {
            DataTable table = ColumnServer.CacheCustomClass();

            string totable = string.Empty;
            if (!string.IsNullOrEmpty(xytools.url_get("totable")))
            {
                totable = string.Format("and cc_ConTable='{0}'", xytools.url_get("totable").Replace("'", "''"));
            }

            DataRow[] row_id = table.Select(string.Format("cc_P_id={0} ", pid.ToString()) + totable);
            if (row_id.Length > 0) { return true; }
            return false;
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            string action = xytools.url_get("action");

            if (!string.IsNullOrEmpty(action))
            {
                // The action value is trimmed and compared case-insensitively. A missing or
                // unrecognised action writes nothing.
                switch (action.Trim().ToLower())
                {
                    case "selectcustom"://选择栏目

                        GetTree();
                        break;
                    case "getteminfo"://动态获取模板信息
                        GetTemplateInfo();
                        break;
                    case "getextfield":
                        GetExtField();
                        break;
                    case "getinputtemplate"://动态获取内容模板
                        GetInputTemplate();
                        break;
                }
            }


        }
    }
}
