/*
 * An admin page that edits or deletes one special-topic record, with the mode picked by matching
 * the "action" query value against "edit" and "del". For an edit request that has "sid" in the URL
 * and no posted form, InitLaod reads the record into the public string fields used by the markup
 * and fills the pLanguage and pRes placeholders with language and resource controls. For a posted
 * form without "sid", UpData copies the form into model_spe, saves it, then has fresh language and
 * resource controls save under the same ID. Results are shown as alerts that may redirect to a
 * "from" address or to Special.aspx.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class Special_Edit : System.Web.UI.Page
    {
        /// <summary>
        /// InitLaod adds the loaded AddLanguage and AddRes controls to these two placeholders, so
        /// the markup has to declare them with these IDs.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder pLanguage;
        protected System.Web.UI.WebControls.PlaceHolder pRes;
        /// <summary>
        /// 专题
        /// </summary>
        private MelnoLia.BLL.dorbefen_Special bll_spe = new MelnoLia.BLL.dorbefen_Special();
        /// <summary>
        /// 专题
        /// </summary>
        public MelnoLia.Model.dorbefen_Special model_spe = new MelnoLia.Model.dorbefen_Special();
        /// <summary>
        /// 接收 来源URL
        /// </summary>
        public string from_url = string.Empty;

        /// <summary>
        /// 当前时间
        /// </summary>
        public string E_NowTime = string.Empty;
        /// <summary>
        /// 专题栏目ID 可用于 判断有没有数据
        /// </summary>
        public string str_s_ccid = string.Empty;
        /// <summary>
        /// 栏目的ID
        /// </summary>
        public string str_sid = string.Empty;
        /// <summary>
        /// 标题
        /// </summary>
        public string str_title = string.Empty;
        /// <summary>
        /// 专题导读
        /// </summary>
        public string str_con = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            //修改
            if (Utility.xytools.url_existNoData("action") && Utility.xyStringClass.StringIsExistIN(Utility.xytools.url_get("action"), "edit"))
            {
                // The load and save branches exclude each other: loading needs "sid" and no posted
                // form, saving needs the form and no "sid", so a request carrying both does
                // neither.
                if (Utility.xytools.url_existNoData("sid") && !Utility.xytools.form_existNoData("hid_ccid", "txt_spe_Title", "txt_spe_Reading"))
                {
                    if (Utility.xytools.url_existNoData("from"))
                    {
                        // Takes everything after the first "from=" in the decoded current URL, so
                        // the return address keeps its own query, e.g.
                        // "...?action=edit&sid=5&from=Special.aspx?page=2" gives
                        // "Special.aspx?page=2".
                        from_url = System.Text.RegularExpressions.Regex.Match("@" + Server.UrlDecode(Utility.xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                    }
                    // A non-numeric "sid" makes int.Parse throw here, outside any try block.
                    InitLaod(int.Parse(Utility.xytools.url_get("sid")));
                }
                //如果表单大于0 就修改成功   
                if (Utility.xytools.form_existNoData("hid_ccid", "txt_spe_Title", "txt_spe_Reading") && !Utility.xytools.url_existNoData("sid"))
                {
                    // Status stays 0 when no column is chosen, so the "更新失败!" alert below follows
                    // the "所属栏目未选择!" alert and the page is hidden.
                    int status = 0;
                    if (Utility.xytools.form_get("hid_ccid") != "0")
                    {
                        //如果状态不为0 则修改内容
                        status = UpData();
                    }
                    else
                    {
                        Utility.xytools.web_alert("所属栏目未选择!");
                    }
                    //能弹出窗口操作
                    if (status > 0)
                    {
                        // The return address comes back as the posted "from_url" field on save,
                        // not from the query string.
                        if (Utility.xytools.form_existNoData("from_url"))
                        {
                            Utility.xytools.web_alert_new_url("已更新!", Utility.xytools.form_get("from_url"));
                        }
                        else
                        {
                            Utility.xytools.web_alert_new_url("已更新!", "Special.aspx");
                        }
                    }
                    else
                    {
                        //关闭当前页面
                        Utility.xytools.web_alert("更新失败!");
                        // Hiding the page stops its controls from rendering, leaving only the
                        // alert output.
                        this.Page.Visible = false;
                    }
                }
            }
            //删除
            if (Utility.xytools.url_existNoData("action") && Utility.xyStringClass.StringIsExistIN(Utility.xytools.url_get("action"), "del"))
            {
                //如果状态不为0 则
                if (Utility.xytools.url_existNoData("sid"))
                {
                    // DelSpecial returns 1 whenever Delete does not throw, so status shows only
                    // that no exception occurred, not that a row was removed.
                    int status = this.DelSpecial(int.Parse(Utility.xytools.url_get("sid")));
                    //如果状态不为0关闭此界面
                    if (status > 0)
                    {
                        //关闭当前页面
                        this.Page.Visible = false;
                        //能弹出窗口操作
                        if (Utility.xytools.url_existNoData("from"))
                        {
                            // Unlike the edit branch, the return address here is the plain "from"
                            // query value.
                            Utility.xytools.web_alert_new_url("专题已删除!", Utility.xytools.url_get("from"));
                        }
                        else
                        {
                            Utility.xytools.web_alert_new_url("专题已删除!", "Special.aspx");
                        }

                    }

                }

            }

        }

        #region 修改



        /// <summary>
        /// 更新专题
        /// </summary>
        protected int UpData()
        {
            // Any exception in the block below, such as a bad number or date in the form, a radio
            // value other than "True"/"False" for bool.Parse, or a failure in Update, gives a
            // result of 0.
            int Status = 0;
            try
            {
                ////专题ID
                model_spe.spe_ID = int.Parse(Utility.xytools.form_get("hid_sid"));
                ////专题标识
                model_spe.spe_Attribute = Utility.xytools.form_get("ck_spe_Attribute");
                ////专题名称
                model_spe.spe_Title = Utility.xytools.form_get("txt_spe_Title");
                ////Tags标签
                model_spe.spe_Tags = Utility.xytools.form_get("txt_spe_Tags");
                ////专题作者
                model_spe.spe_Author = Utility.xytools.form_get("txt_spe_Author");
                ////专题縮略图
                model_spe.spe_IntroPic = Utility.xytools.form_get("txt_spe_IntroPic");
                //专题导读
                model_spe.spe_Reading = Utility.xytools.form_get("txt_spe_Reading");
                ////专题时间
                model_spe.spe_AddTime = DateTime.Parse(Utility.xytools.form_get("txt_spe_AddTime"));
                ////是否允许评论
                model_spe.spe_IsAllowComment = bool.Parse(Utility.xytools.form_get("ra_spe_IsAllowComment"));
                ////生成网页
                model_spe.spe_Build = bool.Parse(Utility.xytools.form_get("ra_spe_Build"));
                ////发布网页路径
                model_spe.spe_HtmlFile = Utility.xytools.form_get("txt_spe_HtmlFile");
                ////发布URL
                model_spe.spe_HrefUrl = Utility.xytools.form_get("txt_spe_HrefUrl");
                ////审核状态
                model_spe.spe_AudiTing = int.Parse(Utility.xytools.form_get("ra_spe_AudiTing"));
                ////关键词
                model_spe.spe_KeyWords = Utility.xytools.form_get("txt_spe_KeyWords");
                ////专题摘要
                model_spe.spe_Description = Utility.xytools.form_get("txt_spe_Description");
                ////CustomClassId 自定义的ID
                model_spe.CustomClassId = int.Parse(Utility.xytools.form_get("hid_ccid"));
                ////发布人ID
                if (Session["adm_id"] != null && Session["adm_id"].ToString() != "")
                {
                    // A session value that is not a number throws here and ends in the catch, so
                    // the update is not attempted.
                    model_spe.spe_Uid = Convert.ToInt32(Session["adm_id"].ToString()); ;
                }
                else
                {
                    // With no admin in the session the record is saved with user ID 1.
                    model_spe.spe_Uid = 1;
                }
                ////发布人表
                model_spe.spe_Ato = "dorbefen_AdminInfo";

                bll_spe.Update(model_spe);

                // Status is set right after the main update, but if the language or resource save
                // below throws, the method still returns 0 although the record was already
                // updated.
                Status = 1;

                //语言
                Manage._control.AddLanguage AddLanguage1 = new MelnoLia.Web.Manage._control.AddLanguage();
                // FiledId ties the saved language rows to this record and must be set before
                // PostActionSave.
                AddLanguage1.FiledId = model_spe.spe_ID.ToString();
                AddLanguage1.PostActionSave();

                //资源
                Manage._control.AddRes AddRes1 = new MelnoLia.Web.Manage._control.AddRes();
                AddRes1.FiledId = model_spe.spe_ID.ToString();
                AddRes1.PostActionSave();
            }
            catch
            {
                Status = 0;
            }
            return Status;
        }

        /// <summary>
        /// 加载专题
        /// </summary>
        /// <param name="spid"></param>
        protected void InitLaod(int spid)
        {
            // When GetModel returns null nothing is loaded and str_s_ccid stays empty, which the
            // markup can use as the no-data signal.
            model_spe = bll_spe.GetModel(spid);
            if (model_spe != null)
            {
                this.str_title = model_spe.spe_Title.ToString();
                this.str_con = model_spe.spe_Reading.ToString();
                this.str_s_ccid = model_spe.CustomClassId.ToString();
                this.str_sid = model_spe.spe_ID.ToString();
                // Current server time, formatted with the thread culture's default format.
                this.E_NowTime = System.DateTime.Now.ToString();

                //语言
                Manage._control.AddLanguage AddLanguage1 = (Manage._control.AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                AddLanguage1.FromTable = "dorbefen_Special";
                // Language 3 must stay in step with the "3" passed to GetLanguageData below, or
                // the control would show text for one language and save under another.
                AddLanguage1.FromLanguage = 3;
                //把正文灌到集合里
                BLL.dorbefen_Language bll_lan = new MelnoLia.BLL.dorbefen_Language();
                //根据语言灌正文语言数据
                DataTable dt_lan_item = BLL.dorbefen_Language.GetLanguageData("dorbefen_Special", model_spe.spe_ID.ToString(), "3");

                // Field names here are the column names looked up in dt_lan_item, so each box is
                // pre-filled with the stored translation of that column.
                AddLanguage1.ListFieldItem.Add(new Manage._control.AddLanguage.FieldItem("spe_Title", "标题", BLL.dorbefen_Language.GetFieldValueByData(dt_lan_item, "spe_Title"), 1, "width:80%;"));
                AddLanguage1.ListFieldItem.Add(new Manage._control.AddLanguage.FieldItem("spe_Reading", "导读", BLL.dorbefen_Language.GetFieldValueByData(dt_lan_item, "spe_Reading"), 2, string.Empty));
                // InitLoad runs only after every field item has been added, so it sees the full
                // list.
                AddLanguage1.InitLoad();
                pLanguage.Controls.Add(AddLanguage1);



                //资源
                Manage._control.AddRes AddRes1 = (Manage._control.AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                AddRes1.FromTable = "dorbefen_Special";
                AddRes1.FiledId = str_sid;
                BLL.dorbefen_Res bll_res = new MelnoLia.BLL.dorbefen_Res();
                // Resources are matched by table name and record ID, the same pair AddRes1 carries
                // for saving.
                List<Model.dorbefen_Res> list_res = bll_res.GetModelList(string.Format("res_Key_Table='{0}' and res_Key_Id={1}", AddRes1.FromTable, AddRes1.FiledId));
                List<MelnoLia.Web.Manage._control.AddRes.FieldItem> list_fiteritem = new List<MelnoLia.Web.Manage._control.AddRes.FieldItem>();

                foreach (Model.dorbefen_Res item in list_res)
                {
                    // A new list for each resource keeps the rows apart; two stored resources give
                    // ListItem two lists of four fields each.
                    list_fiteritem = new List<MelnoLia.Web.Manage._control.AddRes.FieldItem>();
                    list_fiteritem.Add(new MelnoLia.Web.Manage._control.AddRes.FieldItem("res_Id", "资源id", item.res_ID.ToString(), 6, "width:80%"));
                    list_fiteritem.Add(new MelnoLia.Web.Manage._control.AddRes.FieldItem("res_Title", "资源标题", item.res_Title, 1, "width:80%"));
                    list_fiteritem.Add(new MelnoLia.Web.Manage._control.AddRes.FieldItem("res_Con", "资源内容介绍", item.res_Con, 4, "width:80%; height:50;"));
                    list_fiteritem.Add(new MelnoLia.Web.Manage._control.AddRes.FieldItem("res_Url", "选择本地资源", item.res_Url, 5, "width:80%"));
                    AddRes1.ListItem.Add(list_fiteritem);

                }
                // Built only after all resource rows are queued, then placed in the page.
                AddRes1.InitLoad();
                pRes.Controls.Add(AddRes1);
            }
        }
        #endregion
        /// <summary>
        /// 删除专题
        /// </summary>
        /// <param name="sid"></param>
        protected int DelSpecial(int sid)
        {
            // Delete failures are swallowed and return 0, and Page_Load then shows no message.
            int Status = 0;
            try
            {
                bll_spe.Delete(sid);

                Status = 1;
            }
            catch
            {
            }
            return Status;
        }
    }
}
