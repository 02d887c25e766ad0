/*
 * Redirects to the column page for a template group's home-page column. InitView reads the group
 * id from the id query value and loads that dorbefen_TemplateGroup. It then fetches custom classes
 * whose cc_TemplateGroup equals the group's Guid and whose cc_Name is 首页. Finally it redirects to
 * /View/Column.aspx with the first match's cc_ID.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Data.Build;
using MelnoLia.Parse;
using MelnoLia.Action;
using MelnoLia.Config;
using ICSharpCode.SharpZipLib.Zip;
namespace MelnoLia.Web.View
{
    /// <summary>
    ///设置首页模板
    /// </summary>
    public partial class Template : Page
    {
        //模板标识
        public int templateid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request redirects; postbacks leave the page as it is.
            if (!IsPostBack)
            {
                InitView();

            }
        }

        protected void InitView()
        {
            try
            {
                BodyInfo TempBodyInfo = new BodyInfo();

                templateid = SafeConvert.ToInt(xytools.url_get("id"));

                MelnoLia.Data.Model.dorbefen_TemplateGroup Model_TemplateGroup = new MelnoLia.Data.Model.dorbefen_TemplateGroup();

                Model_TemplateGroup = new MelnoLia.Basic.BLL.dorbefen_TemplateGroup().GetModel(templateid);
                

              List<MelnoLia.Data.Model.dorbefen_CustomClass> modelib=  new MelnoLia.Basic.BLL.dorbefen_CustomClass().GetModelList(string.Format(" cc_TemplateGroup='{0}' and cc_Name='首页' ",Model_TemplateGroup.Guid));

              // An empty list makes index 0 throw, which lands in the catch and writes the message
              // about the missing 首页 column.
              MelnoLia.Data.Model.dorbefen_CustomClass ModelClass = modelib[0];

              Response.Redirect("/View/Column.aspx?cid=" + ModelClass.cc_ID.ToString()); 

             
                


            }
            catch
            {
                Response.Write("模板与栏目关联存在问题:没创建名为‘首页’的栏目");
               
            }
            finally
            {

            }
        }
    }
}
