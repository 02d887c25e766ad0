/*
 * Routes backend calls by the item query value. Only savexmlsql does anything, handing the work to
 * PlugService.SaveXmlSql; any other or missing item returns without action.
 */
using System;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.wsql.backend
{
    public class action : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string item = xytools.url_get("item");
            if (!string.IsNullOrEmpty(item))
            {
                switch (item)
                {
                    case "savexmlsql":
                        SaveXmlSql();
                        break;
                }
            }
        }

        /// <summary>
        /// 保存表设计XML及SQL
        /// </summary>
        protected void SaveXmlSql()
        {
            MelnoLia.Action.PlugService.SaveXmlSql();
        }
    }//class
}//namespace
