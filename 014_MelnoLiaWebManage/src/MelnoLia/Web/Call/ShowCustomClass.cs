/*
 * Renders a custom class record, picked by the cid query value, through its template. On the first
 * request Page_Load checks the id and calls ShowInit. ShowInit loads the record and fills a
 * BodyInfo with the key, the table name, the call mode and the paging state. It then writes the
 * result of parsing the record's template file straight into the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.CMS;
using MelnoLia.Parse;
using XYTool = MelnoLia.Utility.xytools;
namespace MelnoLia.Web.Call
{
    public class ShowCustomClass : System.Web.UI.Page
    {
        private MelnoLia.BLL.dorbefen_CustomClass bllCustomClass;
        private MelnoLia.Model.dorbefen_CustomClass modelCustomClass;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] UrlArr = { "cid" };
                // StringToInt is given 0 as its fallback, so a missing, non-numeric or zero cid
                // renders nothing; only a nonzero value reaches Int32.Parse below.
                if (XYTool.url_existNoData(UrlArr) && XYTool.StringToInt(XYTool.url_get("cid"), 0) != 0)
                {
                    ShowInit(Int32.Parse(XYTool.url_get("cid")));
                }
            }
        }
        protected void ShowInit(int cid)
        {
            bllCustomClass = new MelnoLia.BLL.dorbefen_CustomClass();
            modelCustomClass = new MelnoLia.Model.dorbefen_CustomClass();
            modelCustomClass = bllCustomClass.GetModel(cid);
            // A null record sends control to the not-found message in the else branch instead of
            // parsing a template.
            if (modelCustomClass != null)
            {
                //解析模版
                MelnoLia.Parse.BodyInfo bodyInfo = new MelnoLia.Parse.BodyInfo();
                bodyInfo.key_id = cid.ToString();
                bodyInfo.key_table = "dorbefen_CustomClass";
                bodyInfo.ParseTemAction = ParseEnum.ParseTemAction.Call;
                bodyInfo.PageObj = new MelnoLia.Parse.BodyInfo.Repeate.PageAttribute();
                bodyInfo.PageObj.PageUrl = "ShowCustomClass.aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);
                // Without a page value the pager starts at "1"; the value is passed on as a string
                // and is not checked as a number here.
                if (!string.IsNullOrEmpty(XYTool.url_get("page")))
                {
                    bodyInfo.PageObj.PagCur = XYTool.url_get("page");
                }
                else
                {
                    bodyInfo.PageObj.PagCur = "1";
                }
                // cc_Template is treated as an app-relative path: a value of /tpl/list.html is
                // mapped through ~/tpl/list.html to a file under the application root.
                string path = Server.MapPath("~" + modelCustomClass.cc_Template.ToString());
                Response.Write(ParseHTML.GetTemToParse(path, bodyInfo));
            }
            else
            {
                Response.Write("不存在此栏目");
            }
        }
    }
}
