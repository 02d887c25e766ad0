/*
 * Handles a file upload from the page's button. It makes sure a year/month folder exists under
 * ~/user_upfile and checks the file's extension against the site's allowed image, A and media
 * types. It then saves the file and stores its name and relative URL through the business layer
 * before redirecting to res_list.aspx. A rejected type or an exception shows a message instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Model;
using System.IO;
using MelnoLia.Config;
namespace MelnoLia.Web.Manage.res
{
    public partial class res_up : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// These fields are created per page request; B1_Click fills mdl_DR and passes it to
        /// bll_DR.Add.
        /// </summary>
        MelnoLia.BLL.dorbefen_Res bll_DR = new MelnoLia.BLL.dorbefen_Res();
        MelnoLia.Model.dorbefen_Res mdl_DR = new MelnoLia.Model.dorbefen_Res();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void B1_Click(object sender, EventArgs e)
       {
              // Year and month come from the server clock, so an upload in March 2024 goes under
              // user_upfile\2024\03.
              string year= DateTime.Now.ToString("yyyy").ToString();
              string month = DateTime.Now.ToString("MM").ToString();
              string path_year = Server.MapPath("~/user_upfile/") + year;
              string path_month = path_year + "\\" + month;
              string path;

              // Whichever branch runs, the month folder exists afterwards, so SaveAs has a target
              // directory.
              if (!Directory.Exists(path_year))
              {
                  Directory.CreateDirectory(path_year);
                  if (!Directory.Exists(path_month))
                  {
                      Directory.CreateDirectory(path_month);                    
                  }
              }else{
                  if (!Directory.Exists(path_year+"/"+month))
                  {
                      Directory.CreateDirectory(path_month);                  
                  } 
              }

              HttpPostedFile hpf = this.FileUpload1.PostedFile;
              // GetFileName keeps only the bare name, dropping any directory part of the posted
              // name.
              path = path_month + "\\" + Path.GetFileName(hpf.FileName.ToString());
              MelnoLia.Data.Build.SiteInfo si = MelnoLia.Config.SiteInfo.GetSiteInfo();
              // The three allowed-type lists are joined with "|" into the single string
              // IsAllowedType receives.
              if (!WebUpLoad.IsAllowedType(path, si.ImagesType + "|" + si.AType + "|" + si.MediaType))
              {
                  WebHelper.ShowMessage(this, "上传失败!");
                  return;
              }

              try
              {
                  hpf.SaveAs(path);
                  // Removing the upload root and flipping backslashes turns the full path into a
                  // relative URL such as "2024/03/a.jpg".
                  H_url.Value = path.Replace(Server.MapPath("~/user_upfile/"), "").Replace("\\","/");

                  mdl_DR.res_FileName = hpf.FileName.ToString();
                  mdl_DR.res_Url = H_url.Value.ToString();

                  bll_DR.Add(mdl_DR);

                  xytools.web_alert_new_url("已添加", "res_list.aspx");
                  
              }
              catch
              {
                  // An exception from SaveAs, Add or the redirect call ends here with the same
                  // message as a rejected type.
                  WebHelper.ShowMessage(this,"上传失败!");
              }
       }


    }
}
