/*
 * Builds the admin navigation on every load. InitNav adds a list item to ulMentTree for each
 * top-level menu entry (MenuTreeId 0) that the page's ValidatePermission accepts under key
 * MENUTREE_{id}. It marks as selected the entries for which xyStringClass.StringIsExistIN matches
 * the page's code-behind namespace against Target, falling back to the first shown entry. It then
 * loads the chosen entry's children into ulNavBottom, marking those matched against the current
 * URL. Content pages must derive from ManageBasicPage, since the page is cast to it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Action;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage
{
    public partial class One : System.Web.UI.MasterPage
    {
        public string company = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            company = "示例软件有限公司  www.sample-site.example  2016 | 定制开发,咨询电话:000-0000-000 ";
            
            InitNav();
        }
        /// <summary>
        /// 装载导航菜单
        /// </summary>
         protected void InitNav()
        {
            List<MelnoLia.Data.Model.dorbefen_MenuTree> modelList = new MelnoLia.Basic.BLL.dorbefen_MenuTree().GetModelList(string.Format(" MenuTreeId=0 "));
            if (modelList == null)
            {
                return;
            }
            int i = 0;
            // is_select stays 1 until some entry matches; r_id ends as the last matching entry, or
            // the first permitted one when none match.
            int is_select = 1;//是否选择为空
            int r_id = 0;//记录某菜单ID
            foreach (MelnoLia.Data.Model.dorbefen_MenuTree item in modelList)
            {
                int id = item.Id;
                 string key= string.Format("MENUTREE_{0}",id) ;
                ManageBasicPage page = (ManageBasicPage)this.Page;
                // Skipped entries do not advance i, so "aone" goes to the first permitted entry,
                // not the first row returned.
                if (!page.ValidatePermission(key))
                {
                    continue;
                }
                HtmlGenericControl li = new HtmlGenericControl("li");
          
                HtmlAnchor a = new HtmlAnchor();
                //创建font
                HtmlGenericControl font = new HtmlGenericControl("font");
                //创建div
                HtmlGenericControl div = new HtmlGenericControl("div");
                //绑定  div属性
                div.Attributes.Add("aria-hidden", "true");
                div.Attributes.Add("data-icon", HttpUtility.HtmlDecode(SafeConvert.ToString(item.Pic)));
                //绑定Href
                a.HRef = SafeConvert.ToString(item.Href);
                if (i == 0)
                {
                    r_id = SafeConvert.ToInt(item.Id);
                    a.ID = "aone";
                }
                //绑定a -->class=selected
                string target = SafeConvert.ToString(item.Target);

                //获取当前文件名
                string namespa = this.Page.GetType().BaseType.Namespace.ToString();

                // The runtime page class derives from its code-behind class, so BaseType.Namespace
                // gives the code-behind's namespace.
                if (xyStringClass.StringIsExistIN(namespa, target))
                {
                    a.Attributes.Add("class", "selected");
                    is_select = 0;
                    r_id = SafeConvert.ToInt(item.Id);
                }





                //绑定font InText
                font.InnerText = item.Name;

                //绑定 a 的 div
                a.Controls.Add(div);
                a.Controls.Add(font);

                li.Controls.Add(a);

                ulMentTree.Controls.Add(li);
                i++;
            }
            // With no match, the first permitted entry, found by its aone id, gets the selected
            // class. With no permitted entries there is nothing to find, r_id stays 0, and the
            // sub-menu is skipped.
            if (is_select == 1)
            {
                HtmlAnchor ac = (HtmlAnchor)ulMentTree.FindControl("aone");
                if (ac != null)
                {
                    ac.Attributes.Add("class", "selected");
                }

            }
            if (r_id != 0)
            {
                List<MelnoLia.Data.Model.dorbefen_MenuTree> modelListsub = new MelnoLia.Basic.BLL.dorbefen_MenuTree().GetModelList(string.Format(" MenuTreeId={0} ", r_id));
                if (modelListsub == null)
                {
                    return;
                }
                string Href = string.Empty;
                string CurrURL = xyurl.GetCurrURL();
                foreach (MelnoLia.Data.Model.dorbefen_MenuTree item in modelListsub)
                {

                    HtmlGenericControl li = new HtmlGenericControl("li");

                    HtmlAnchor a = new HtmlAnchor();
                    a.InnerText = item.Name;
                    a.HRef = item.Href;
                    Href = item.Href;

                    if (xyStringClass.StringIsExistIN(CurrURL, Href))
                    {
                        a.Attributes.Add("class", "selected");
                    }

                    li.Controls.Add(a);

                     
                    ulNavBottom.Controls.Add(li);
                }
            }






        }
    }
}
