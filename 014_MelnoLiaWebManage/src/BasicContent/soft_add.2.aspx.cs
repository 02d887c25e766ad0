/*
 * Creates a software download entry and builds its page. On action=add, the fields in cc_id_title
 * must pass form_exist and those in sub_must must pass form_existNoData. AddSoft then fills the
 * model_soft field from the posted form, inserts it through bll_soft and returns the new id. A
 * positive id triggers BuildCenter.BuildSoftAdd and a redirect to soft.aspx; anything else gives
 * an alert. A plain load fills E_DateNow and E_BuildPattern as defaults for the form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.CMS;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.CMS.Build;

namespace MelnoLia.Web.Manage.basiccontent
{
    public class soft_add : System.Web.UI.Page
    {
        /// <summary>
        /// Both objects are created with the page instance, so each request gets fresh ones.
        /// AddSoft fills model_soft in place before inserting it.
        /// </summary>
        MelnoLia.BLL.dorbefen_Soft bll_soft = new MelnoLia.BLL.dorbefen_Soft();
        MelnoLia.Model.dorbefen_Soft model_soft = new MelnoLia.Model.dorbefen_Soft();
        /// <summary>
        /// Set only on a plain load, from DateTime.Now.ToString() in the server's culture, as the
        /// form's default add time.
        /// </summary>
        public string E_DateNow = string.Empty;

        //文章生成地址
        public string E_BuildPattern = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] action = { "action" };
            string[] cc_id_title ={               
                                "hid_ccid",//类别ID
                                "txt_s_Title",//标题
                                "txt_s_AbTitle",//副标题
                                "txt_s_TitleColor"//颜色
                              };
            //发布保存数据库的必须参数
            string[] sub_must ={  
                                "txt_s_Title",//标题
                                "txt_s_Con",//内容
                                "txt_s_Down_Url"//下载地址
                              };

            if (xytools.url_existNoData(action) && xytools.url_get("action") == "add")
            {
               // Both checks must pass; a failure of either one shows the same empty-field alert.
               if (xytools.form_exist(cc_id_title) && xytools.form_existNoData(sub_must))
                {
                    int softid = AddSoft();

                    if (softid > 0)
                    {
                        BuildCenter.BuildSoftAdd(softid);
                        xytools.web_alert_new_url("软件添加成功!", "soft.aspx");
                    }
                    else
                    {
                        xytools.web_alert("发布失败!");
                    }
                }
                else
                {
                    xytools.web_alert("有表单项为空值!");
                }

            }
            else/*初始装配*/
            {
                //基该表单的默认时间
                E_DateNow = DateTime.Now.ToString();

                //生成地址
                BuildInfo info = new BuildInfo();
                E_BuildPattern = info.GetBuildPattern();
            }

        }//end page_load


        /// <summary>
        /// 添加软件
        /// </summary>
        /// <returns></returns>
        protected int AddSoft()
        {
            // Returned unchanged when any step below throws a SystemException, so Page_Load then
            // reports failure.
            int reoInt = 0;//默认反回0
            try
            {
                // Every parse below sits inside the try. A bad date, number or boolean throws a
                // SystemException subtype such as FormatException, which the catch handles, and 0
                // is returned.
                model_soft.s_AbCon = xytools.form_get("txt_s_AbCon");
                model_soft.s_AbTitle = xytools.form_get("txt_s_AbTitle");
                model_soft.s_AddTime = DateTime.Parse(xytools.form_get("txt_s_AddTime"));
                model_soft.s_Ato = "dorbefen_AdminInfo";
                model_soft.s_Attribute = xytools.form_get("ck_s_Attribute");
                model_soft.s_AudiTing = int.Parse(xytools.form_get("ra_s_AudiTing"));
                // s_Author and s_Developer are both read from txt_s_Developer.
                model_soft.s_Author = xytools.form_get("txt_s_Developer");
                model_soft.s_Build = bool.Parse(xytools.form_get("ra_s_Build"));
                model_soft.s_Con = xytools.form_get("txt_s_Con");
                model_soft.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                model_soft.s_Demo_Url = xytools.form_get("txt_s_Demo_Url");
                model_soft.s_Description = xytools.form_get("txt_s_Description");
                model_soft.s_Developer = xytools.form_get("txt_s_Developer");
                model_soft.s_Down_Url = xytools.form_get("txt_s_Down_Url");
                model_soft.s_DowndEgree = int.Parse(xytools.form_get("txt_s_DowndEgree"));
                model_soft.s_From = xytools.form_get("txt_s_From");
                model_soft.s_HrefUrl = xytools.form_get("txt_s_HrefUrl");

                // Example: pattern "html/soft", file "tool" and suffix ".html" give
                // "/html/soft/tool.html".
                string file = string.Format("/{0}/{1}{2}",
                    xytools.form_get("txt_BuildPattern"),
                    xytools.form_get("txt_s_HtmlFile"),
                    xytools.form_get("txt_s_HtmlFile2"));
                model_soft.s_HtmlFile = file;

                model_soft.s_IsAllowComment = bool.Parse(xytools.form_get("ra_s_IsAllowComment"));
                // Always false, so a new entry starts as not yet created.
                model_soft.s_IsCreated = bool.Parse("false");
                model_soft.s_KeyWords = xytools.form_get("txt_s_KeyWords");
                model_soft.s_Lanage = xytools.form_get("sel_s_Lanage");
                model_soft.s_Linkman = xytools.form_get("txt_s_Linkman");
                model_soft.s_Os = xytools.form_get("txt_s_Os");
                model_soft.s_PageWay =  bool.Parse(xytools.form_get("ra_s_PageWay"));
                // s_Pic is always empty here; the posted picture value goes to s_ViewDemoPic
                // instead.
                model_soft.s_Pic = "";
                model_soft.s_Size = xytools.form_get("txt_s_Size");
                model_soft.s_Tags = xytools.form_get("txt_s_Tags");
                model_soft.s_Title = xytools.form_get("txt_s_Title");
                model_soft.s_TitleColor = xytools.form_get("txt_s_TitleColor");
                model_soft.s_Type = xytools.form_get("sel_s_Type");
                model_soft.s_Uid = 0;
                model_soft.s_ViewDemoPic = xytools.form_get("hid_s_ViewDemoPic");
                // s_Views is seeded from the same txt_s_DowndEgree value as s_DowndEgree.
                model_soft.s_Views = int.Parse(xytools.form_get("txt_s_DowndEgree"));
                reoInt = bll_soft.Add(model_soft);
            }
            catch (SystemException w)
            {
                // Only the message is written, ahead of the page's own output. Page_Load still
                // receives 0 and shows the failure alert.
                Response.Write(w.Message.ToString());
            }
            return reoInt;
        }
    }
}
