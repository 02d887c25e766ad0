/*
 * Answers a request with the templates whose tem_ConTable equals the o_contable query value. The
 * reply is plain text of type,filepath pairs joined by pipes, so two rows give
 * 1,/a.html|2,/b.html.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.Model;
using System.Text;
using MelnoLia.Utility;
using XYTool = MelnoLia.Utility.xytools;

namespace MelnoLia.Web.Manage.Col
{
    public class GetTemplateInfo : System.Web.UI.Page
    {
        protected HtmlForm form1;
        private MelnoLia.BLL.dorbefen_Template bll_tem = new MelnoLia.BLL.dorbefen_Template();
        private List<MelnoLia.Model.dorbefen_Template> model_tem = new List<MelnoLia.Model.dorbefen_Template>();
        private StringBuilder str = new StringBuilder();
        protected void Page_Load(object sender, EventArgs e)
        {
          string[] et = { "type", "o_contable" };
          string conTable = XYTool.url_get("o_contable");
          // Single quotes are doubled so the value stays inside the quoted SQL literal; a missing
          // value formats as an empty string, giving tem_ConTable=''.
          model_tem = bll_tem.GetModelList(string.Format("tem_ConTable='{0}'", conTable == null ? null : conTable.Replace("'", "''")));
          for (int i = 0; i < model_tem.Count; i++)
          {
              MelnoLia.Model.dorbefen_Template mdlTem = model_tem[i];
              str.Append(mdlTem.tem_Type);
              str.Append(",");
              str.Append(mdlTem.tem_FilePath);
              // A pipe goes only between pairs, so none follows the last one; an empty list writes
              // an empty body.
              if (i != model_tem.Count - 1)
              {
                  str.Append("|");
              }
          }
            // Clearing drops anything already buffered, so the reply holds only the list.
            Response.Clear();
            Response.Write(str.ToString());
        }
    }
}
