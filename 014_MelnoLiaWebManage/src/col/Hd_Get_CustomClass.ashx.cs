/*
 * Writes the custom class tree as one flat, depth-first plain-text string. ProcessRequest starts
 * GetClass at parent id 0. GetClass selects the children of a parent from the cached class table,
 * appends one record per child, and recurses into that child before moving to the next sibling, so
 * every node follows its parent. Each record is "name,id,type,table|", with the name indented by
 * Ne. The cj field tracks depth across the recursive calls. IsReusable returns false, so each
 * request gets a new handler with cj starting at 0.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Text;
using System.Data;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage.col
{
    /// <summary>
    /// Hd_Get_CustomClass 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Hd_Get_CustomClass : IHttpHandler
    {
        //实例化分类类别bll接口
        private dorbefen_CustomClass bll_CC = new dorbefen_CustomClass();
        #region
        /// <summary>
        /// Incremented before each child's record is built and decremented after its subtree, so
        /// while a record is written it equals that record's depth. Children of the root are at
        /// depth 1.
        /// </summary>
        public int cj = 0;//级数
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            StringBuilder strZtreeCustom = new StringBuilder();
            GetClass(0, ref strZtreeCustom);
            // Removes the trailing separator. An empty tree writes an empty string.
            context.Response.Write(strZtreeCustom.ToString().TrimEnd('|'));
        }
        protected string GetUrlToTable(string totable)
        {
            return totable;
        }
        protected void GetClass(int pid, ref StringBuilder str)
        {
            // The cached table is fetched again on every recursive call, not once per request.
            DataTable newdt = new MelnoLia.BLL.dorbefen_CustomClass().getCacheCustomClass();

            //如参数totable!=""则添加过滤栏目的条件
            string where = string.Empty;
            // The totable filter is added at every level. A node appears only if it matches, and
            // nodes under a non-matching parent are never reached.
            if (xytools.url_get("totable") != "")
            {
                where = string.Format("and cc_ConTable='{0}'", (xytools.url_get("totable") ?? "").Replace("'", "''"));
            }
            // For example, pid 0 with totable "news" gives the filter "cc_P_id=0 and
            // cc_ConTable='news'". Single quotes in totable are doubled so they stay inside the
            // literal.
            DataRow[] dr = newdt.Select(string.Format("cc_P_id={0} ", pid.ToString()) + where);//选取cc_P_id=pid的栏目数据
            int cid = 0;
            int bid = 0;
            for (int i = 0; i < dr.Length; i++)
            {
                cid = int.Parse(dr[i]["cc_id"].ToString());
                bid = cid;//当前循环的自定义栏目ID
                cj = cj + 1;
                string h_space = Ne(cj, cid, pid, dr[i]["cc_name"].ToString());//调用子过程

                //字段分割
                str.Append(h_space).Append(",").Append(cid).Append(",")
                    .Append(GetUrlToTable(dr[i]["cc_type"].ToString())).Append(",")
                    .Append(GetUrlToTable(dr[i]["cc_ConTable"].ToString())).Append("|");

                // Assumes the cc_P_id links form a tree. A parent chain that loops back would
                // recurse with no end.
                GetClass(bid, ref str);//子查询
                cj = cj - 1;
            }
        }
        /// <summary>
        /// k starts as one space and doubles x times, so the indent is 2^x spaces: depth 1 gives 2,
        /// depth 2 gives 4, depth 3 gives 8. Root-level rows (pid 0) get the bare name with no
        /// indent or glyph, even though cj is 1 for them.
        /// </summary>
        protected string Ne(int x, int bid, int pid, string cname)
        {
            StringBuilder strb = new StringBuilder();
            string k = " ";
            for (int i = 0; i < x; i++)
            {
                k = k + k;
            }
            if (pid == 0)
            {
                strb.Append(cname ?? "");//根栏目不显示空白格在树形图
            }
            else
            {
                // The GetCustomInExist result picks the glyph: false gives ├ and true gives └.
                if (GetCustomInExist(bid) != true)//检索当前栏目ID是否存在自定义栏目表的栏目中
                {
                    strb.Append(k + "├" + cname);//当前栏目ID不存在自定义栏目表的栏目中显示├前符
                }

                else
                {
                    strb.Append(k + "└" + cname);//当前栏目ID存在自定义栏目表的栏目中显示└前符
                }
            }
            return strb.ToString();
        }
        /// <summary>
        /// 检索栏目ID是否存在自定义栏目表的栏目中
        /// </summary>
        /// <param name="pid">栏目ID</param>
        protected static bool GetCustomInExist(int pid)
        {
            // Creates its own business object on each call instead of using the bll_CC field,
            // which a static method cannot reach.
            MelnoLia.BLL.dorbefen_CustomClass bll_CC = new dorbefen_CustomClass();
            return bll_CC.GetCustomInExist(pid);
        }
        #endregion
        #region
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion  
    }
}
