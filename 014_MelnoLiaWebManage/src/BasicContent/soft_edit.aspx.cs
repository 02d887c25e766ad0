/*
 * Runs the admin edit page for one software record and picks its work in Page_Load from the
 * query-string action and the posted form. When action is edit and the title, class id and record
 * id fields are posted, UpSoft builds the model from the form, saves it, lets the language and
 * resource controls save their parts, then alerts and redirects. When action contains edit but
 * those fields are missing, InintLoad reads the record, fills the public fields and adds the
 * language and resource user controls to their placeholders. When action is del and sid is
 * present, DelSoft removes the record and redirects.
 */
#region 文件命名空间引入
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.Web.Manage._control;

#endregion

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class soft_edit : ManagePagebasic
    {
        #region 类级变量
        dorbefen_Soft bll_soft = new dorbefen_Soft();
        /// <summary>
        /// UpSoft fills this from the form. InintLoad replaces it with the result of GetModel,
        /// which may be null.
        /// </summary>
        public MelnoLia.Model.dorbefen_Soft model_soft = new MelnoLia.Model.dorbefen_Soft();
        dorbefen_CustomClass bll_customclass = new dorbefen_CustomClass();
        /// <summary>
        /// Set only in InintLoad from BuildInfo.GetBuildPattern. It stays empty on the update and
        /// delete paths.
        /// </summary>
        public string E_BuildPattern = string.Empty;
        /// <summary>
        /// Set only on the load path, and only when the query string has a from value.
        /// </summary>
        public string from_url = string.Empty;
        
        #endregion

        #region 控件定义
        protected PlaceHolder pLanguage;
        protected PlaceHolder pRes;
        #endregion

        #region 类公共变量
        public string str_cname;
        public string str_cc_id;
        public string str_s_id;
        public string str_s_name;
        #endregion

        #region 页面初始化
        protected void Page_Load(object sender, EventArgs e)
        {
            //=========赋值变量============
            string[] urlaction = { "action" };
            string[] urlsid = { "sid" };
            // All three must be present for the update branch. When they are missing, the load
            // branch runs instead, so the two branches exclude each other.
            string[] formarry = { "txt_s_Title", "hid_ccid", "hid_s_id" };
            string[] formfrom = { "from" };
            // from_url is read from the posted form, while from (formfrom) is checked in the query
            // string.
            string[] formfrom_url = { "from_url" };
            //=========赋值变量结===========
            #region 修改
            if (
                //参数赋值为true的数组参数全部含有值时返回真
                xytools.url_existNoData(urlaction) 
                &&
                //get表单获取, action链接时 
                xytools.url_get("action") == "edit" 
                &&
                //检测表单必填项目是否含有数据 
                xytools.form_exist(formarry)
                )
            {           
                // UpSoft returns 1 when the update and both control saves finish, and 0 when any
                // of them throws.
                int row = UpSoft();
                if (row > 0)
                {
                    // Redirects to the posted from_url when it is non-empty, otherwise back to the
                    // list page.
                    if (xytools.form_existNoData(formfrom_url))
                    {
                        xytools.web_alert_new_url("已更新!", xytools.form_get("from_url"));
                    }
                    else
                    {
                        xytools.web_alert_new_url("已更新!", "soft.aspx");
                    }
                }
                else
                {
                    xytools.web_alert("更新失败!");
                }
            }
            #endregion
            #region 绑定-编辑-加载数据
            if  (
                xytools.url_existNoData(urlaction) 
                &&
                xyStringClass.StringIsExistIN(xytools.url_get("action"), "edit")
                &&
                //并且表单没有传值
                !xytools.form_exist(formarry)
                )
            {
                // The from value is not read with url_get here. The regex below takes everything
                // after from= so a from value that holds its own query string stays whole.
                if (xytools.url_existNoData(formfrom))
                { 
                    // Matches from the first "from=" to the end of the decoded URL. For example
                    // "...soft_edit.aspx?action=edit&sid=5&from=soft.aspx?page=2&k=a" gives
                    // "soft.aspx?page=2&k=a".
                    from_url = Regex.Match(("@" + Server.UrlDecode(xyurl.GetCurrURL())), "(?<=from=).+").Value.ToString();
                }
                // int.Parse throws if sid is missing or not numeric, and nothing here catches it.
                InintLoad(int.Parse(xytools.url_get("sid").ToString()));
            }
            #endregion
           

            #region 删除
            // This branch is tested on its own after the two above, so only the action value keeps
            // delete apart from edit.
            if ( 
                    //1 不为空 ，url不为空，并且action等于del
                (
                    xytools.DataIsNoNull((object[])urlaction)
                    && xytools.url_get("action") == "del"   
                )
                )
            {
                if ( xytools.url_existNoData(urlsid) )
                {
                    int row = DelSoft(int.Parse(xytools.url_get("sid")));
                    if (row > 0)
                    {
                        // Hides the page output so only the alert-and-redirect reaches the
                        // browser. A failed delete gives no alert and the page renders as usual.
                        this.Page.Visible = false;
                        if (xytools.url_existNoData(formfrom))
                        {
                            // The delete path takes its return target from the query-string from,
                            // unlike the update path.
                            xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已删除!", "soft.aspx");
                        }
                    }
                }
            }
            #endregion
           
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        protected int UpSoft()
        {
            // All the parses from here down sit outside the try. Missing or malformed numbers,
            // dates or booleans therefore throw out of Page_Load instead of making UpSoft return
            // 0.
            model_soft.s_ID = int.Parse(xytools.form_get("hid_s_id"));
            model_soft.s_AbCon = xytools.form_get("txt_s_AbCon");
            model_soft.s_AbTitle = xytools.form_get("txt_s_AbTitle");
            model_soft.s_AddTime = DateTime.Parse(xytools.form_get("txt_s_AddTime"));
            model_soft.s_Ato = "dorbefen_AdminInfo";//模型操作管理者
            model_soft.s_Attribute = xytools.form_get("ck_s_Attribute");
            model_soft.s_AudiTing = int.Parse(xytools.form_get("ra_s_AudiTing"));
            // s_Author and s_Developer both take the txt_s_Developer field.
            model_soft.s_Author = xytools.form_get("txt_s_Developer");
            model_soft.s_Build = bool.Parse(xytools.form_get("ra_s_Build"));
            model_soft.s_Con = xytools.form_get("txt_s_Con");
            model_soft.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            model_soft.s_Demo_Url = xytools.form_get("txt_s_Demo_Url");
            model_soft.s_Description = xytools.form_get("txt_s_Description");
            model_soft.s_Developer = xytools.form_get("txt_s_Developer");
            string fileurl = xytools.form_get("txt_file_url");
            if (xytools.form_get("txt_file_url") != xytools.form_get("txt_s_Down_Url2"))//判断是否更改
            {
                fileurl = xytools.form_get("txt_file_url");
            }
            model_soft.s_Down_Url = fileurl;
            model_soft.s_DowndEgree = int.Parse(xytools.form_get("txt_s_DowndEgree"));
            model_soft.s_From = xytools.form_get("txt_s_From");
            model_soft.s_HrefUrl = xytools.form_get("txt_s_HrefUrl");
            model_soft.s_HtmlFile = xytools.form_get("txt_s_HtmlFile");
            model_soft.s_IsAllowComment = bool.Parse(xytools.form_get("ra_s_IsAllowComment"));
            // Every update sets s_IsCreated to false.
            model_soft.s_IsCreated = bool.Parse("false");
            model_soft.s_KeyWords = xytools.form_get("txt_s_KeyWords");
            model_soft.s_Lanage = xytools.form_get("sel_s_Lanage");
            model_soft.s_Linkman = xytools.form_get("txt_s_Linkman");
            model_soft.s_Os = xytools.form_get("txt_s_Os");
            model_soft.s_PageWay = bool.Parse(xytools.form_get("ra_s_PageWay"));
            model_soft.s_Pic = xytools.form_get("txt_s_Pic");
            model_soft.s_Size = xytools.form_get("txt_s_Size");
            model_soft.s_Tags = xytools.form_get("txt_s_Tags");
            model_soft.s_Title = xytools.form_get("txt_s_Title");
            model_soft.s_TitleColor = xytools.form_get("txt_s_TitleColor");
            model_soft.s_Type = xytools.form_get("sel_s_Type");
            model_soft.s_Uid = 0; ;
            model_soft.s_ViewDemoPic = xytools.form_get("hid_s_ViewDemoPic");
            model_soft.s_Views = int.Parse(xytools.form_get("txt_s_DowndEgree"));
            int row = 0;
            try
            {
                // row becomes 1 only after Update returns. If a language or resource save then
                // throws, the catch resets row to 0 even though the record is already updated.
                bll_soft.Update(model_soft);
                row = 1;
                // These are new instances carrying only FiledId, not the controls that InintLoad
                // added to the placeholders.
                new AddLanguage() {FiledId = model_soft.s_ID.ToString()}.PostActionSave();
                new AddRes() { FiledId = model_soft.s_ID.ToString() }.PostActionSave(); 
            }
            catch{ row = 0; }

            return row;
        }
        /// <summary>
        /// 初始化加载数据
        /// </summary>
        /// <param name="sid"></param>
        protected void InintLoad(int sid)
        {
            // When no record matches, nothing below runs, so the placeholders stay empty and no
            // error is shown.
            model_soft = bll_soft.GetModel(sid);            
            if(model_soft != null)
            {
                //获取生成地址后缀
                BuildInfo infomodel = new BuildInfo();
                E_BuildPattern = infomodel.GetBuildPattern();
                //根据栏目编号返回栏目名称
                str_cname = bll_customclass.GetCnameBycid(int.Parse(model_soft.CustomClassId.ToString()));                

                //语言数据
                AddLanguage addLanguage = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                addLanguage.FromTable = "dorbefen_Soft";
                // Language 3 matches the "3" passed to GetLanguageData two lines down.
                addLanguage.FromLanguage = 3;
                dorbefen_Language xl = new dorbefen_Language();
                DataTable dt = dorbefen_Language.GetLanguageData("dorbefen_Soft", model_soft.s_ID.ToString(), "3");
                // Each FieldItem carries the field name, label, current translated value from dt,
                // a numeric kind and a style. The kind is 1 for s_Title and s_AbCon and 2 for
                // s_Con.
                addLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("s_Title", "标题", dorbefen_Language.GetFieldValueByData(dt, "s_Title"), 1, "width:80%;"));
                addLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("s_AbCon", "内容摘要", dorbefen_Language.GetFieldValueByData(dt, "s_AbCon"), 1, "width:80%;"));
                addLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("s_Con", "内容", dorbefen_Language.GetFieldValueByData(dt, "s_Con"), 2, string.Empty));
                // InitLoad runs after all field items are added and before the control goes into
                // its placeholder.
                addLanguage.InitLoad();
                pLanguage.Controls.Add(addLanguage);

                //资源数据
                AddRes addRes = (AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                addRes.FromTable = "dorbefen_Soft";
                addRes.FiledId = model_soft.s_ID.ToString();

                Basic.BLL.dorbefen_Res bllxycRes = new Basic.BLL.dorbefen_Res();
                // Loads the resources tied to this record, for example
                // res_Key_Table='dorbefen_Soft' and res_Key_Id=12.
                List<Data.Model.dorbefen_Res> lstRes = bllxycRes.GetModelList(string.Format("res_Key_Table='{0}' and res_Key_Id={1}", addRes.FromTable, addRes.FiledId));
                List<AddRes.FieldItem> fieldItem = new List<AddRes.FieldItem>();
                foreach (Data.Model.dorbefen_Res resModel in lstRes)
                {
                    // A fresh list for each resource makes each one a separate group of four
                    // fields in ListItem. With no resources, ListItem stays empty and InitLoad
                    // still runs.
                    fieldItem = new List<AddRes.FieldItem>();
                    fieldItem.Add(new AddRes.FieldItem("res_Id", "资源id", resModel.res_ID.ToString(), 6, "width:80%"));
                    fieldItem.Add(new AddRes.FieldItem("res_Title", "资源标题", resModel.res_Title, 1, "width:80%"));
                    fieldItem.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", resModel.res_Con, 4, "width:80%; height:50;"));
                    fieldItem.Add(new AddRes.FieldItem("res_Url", "选择本地资源", resModel.res_Url, 5, "width:80%"));
                    addRes.ListItem.Add(fieldItem);
                }
                addRes.InitLoad();
                pRes.Controls.Add(addRes);
                
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        protected int DelSoft(int sid)
        { 
            // Returns 1 when Delete returns and 0 when it throws. The exception is swallowed, so
            // Page_Load then skips the alert.
            int row = 0;
            try
            {
                try
                {
                    bll_soft.Delete(sid);
                    row = 1;
                }
                catch { }
            }
            finally
            {
            }

            return row;
        }


        #endregion
    }
}
