/*
 * Edits and deletes a special-topic record, driven by query-string and posted form keys. Page_Load
 * picks the branch. When StringIsExistIN matches the action against edit, a sid in the URL with no
 * submitted form makes InitLaod fill the str_ fields from the stored record. A submitted form with
 * no sid makes UpData write the form back, and the user is then sent to the posted from_url value
 * or to Special.aspx. When the action matches del and a sid is given, DelSpecial removes the
 * record. model_spe is shared state: InitLaod replaces it with the loaded record and UpData fills
 * it from the form.
 */
using System;
using System.Web.UI;
using System.Text.RegularExpressions;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.BasicContent
{
    /// <summary>
    /// 编辑专题
    /// </summary>
    public partial class Special_Edit : System.Web.UI.Page
    {
        #region 业务逻辑
        private MelnoLia.BLL.dorbefen_Special bll_spe = new BLL.dorbefen_Special();
        /// <summary>
        /// Replaced by the loaded record in InitLaod, and filled field by field from the form in
        /// UpData before it is saved.
        /// </summary>
        public MelnoLia.Model.dorbefen_Special model_spe = new Model.dorbefen_Special();
        #endregion

        #region 页面参数
        //来自页面的参数
        public string from_url = string.Empty;
        //当前时间
        public string E_NowTime = string.Empty;
        //栏目ID
        public string str_s_ccid = string.Empty;
        /// <summary>
        /// Record id as text, set by InitLaod from the loaded record.
        /// </summary>
        public string str_sid = string.Empty;
        //标题
        public string str_title = string.Empty;
        //内容
        public string str_con = string.Empty;
        #endregion

        #region 页面载入功能
        protected void Page_Load(object sender, EventArgs e)
        {
            //加载业务
            string[] pf = { "action" };
            string[] from_sid = { "sid" };
            string[] from_is = { "from" };
            // This local array hides the from_url field inside Page_Load, so the field is written
            // through this.from_url and the bare name here means the key list.
            string[] from_url = { "from_url" };
            // The three keys whose presence marks a submitted edit form; the same set decides
            // between the load branch and the update branch.
            string[] from_form = { "hid_ccid","txt_spe_Title","txt_spe_Reading" };  //提交
            if (xytools.url_existNoData(pf) && xyStringClass.StringIsExistIN(xytools.url_get("action"), "edit"))   //edit
            {
                // Only a request with a sid and no submitted form takes this branch, so posted
                // values are never overwritten by InitLaod.
                if (xytools.url_existNoData(from_sid) && !xytools.form_existNoData(from_form))     //初始化加载信息
                {
                    if (xytools.url_existNoData(from_is))//来自栏目文章
                    {
                        // Keeps everything after the first "from=" in the decoded current URL,
                        // later parameters included; e.g. ...?action=edit&sid=3&from=list.aspx?p=2
                        // gives list.aspx?p=2.
                        this.from_url = Regex.Match("@"+System.Web.HttpContext.Current.Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                    }

                    // A non-numeric sid makes int.Parse throw here, outside any try.
                    InitLaod(int.Parse(xytools.url_get("sid")));
                }



                // The update branch requires the URL to carry no sid; the record id comes instead
                // from the hid_sid form field read in UpData.
                if (xytools.form_existNoData(from_form) && !xytools.url_existNoData(from_sid))    //更新
                {
                    int sets = 0; //更新条数
                    // A column id of "0" means none was chosen; sets then stays 0, so the failure
                    // alert below is issued as well.
                    if (xytools.form_get("hid_ccid") != "0")
                    {
                        sets = UpData();
                    }
                    else
                    {
                        xytools.web_alert("所属栏目未选择!");
                    }

                    // UpData returns 1 only when every parse and the Update call finished without
                    // throwing.
                    if (sets > 0)
                    {
                        // Goes back to the page named in the posted from_url field when it is
                        // present, otherwise to the topic list.
                        if (xytools.form_existNoData(from_url))
                        {
                            xytools.web_alert_new_url("已更新!", xytools.form_get("from_url"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已更新!", "Special.aspx");
                        }
                    }
                    else
                    {
                        xytools.web_alert("更新失败!");
                    }

                }
            }

            if (xytools.url_existNoData(pf) && xyStringClass.StringIsExistIN(xytools.url_get("action"), "del")) //del
            {
                // Delete works from the URL alone: no form field is needed, only a sid.
                if (xytools.url_existNoData(from_sid))  //删除
                {
                    int sets;   //删除条数
                    sets = DelSpecial(int.Parse(xytools.url_get("sid")));
                    if (sets > 0)
                    {
                        // Hiding the page keeps its own markup out of the response once the delete
                        // has succeeded; a failed delete gives no message and the page renders as
                        // usual.
                        Page.Visible = false;
                        if (xytools.url_existNoData(from_is))
                        {
                            // The return address here is the raw from query value, not the
                            // decoded-URL match used when editing.
                            xytools.web_alert_new_url("专题已删除!", xytools.url_get("from"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("专题已删除!", "Special.aspx");
                        }
                    }
                }
            }
        }
        #endregion

        #region 加载页面信息
        /// <summary>
        /// 提交更新信息
        /// </summary>
        /// <returns></returns>
        protected int UpData()
        {
            // Any exception in the parses below or in Update is swallowed and leaves sets at 0,
            // which Page_Load reports as a failed update.
            int sets = 0;
            try
            {
                this.model_spe.spe_ID = int.Parse(xytools.form_get("hid_sid"));
                this.model_spe.spe_Attribute = xytools.form_get("ck_spe_Attribute");
                this.model_spe.spe_Title = xytools.form_get("txt_spe_Title");
                this.model_spe.spe_Tags = xytools.form_get("txt_spe_Tags");
                this.model_spe.spe_Author = xytools.form_get("txt_spe_Author");
                this.model_spe.spe_IntroPic = xytools.form_get("txt_spe_IntroPic");
                this.model_spe.spe_Reading = xytools.form_get("txt_spe_Reading");
                this.model_spe.spe_AddTime = DateTime.Parse(xytools.form_get("txt_spe_AddTime"));
                // bool.Parse accepts only True or False (any letter case), so the radio values
                // must be posted in that form; anything else ends in the catch.
                this.model_spe.spe_IsAllowComment = bool.Parse(xytools.form_get("ra_spe_IsAllowComment")) ;
                this.model_spe.spe_Build = bool.Parse(xytools.form_get("ra_spe_Build"));
                this.model_spe.spe_HtmlFile = xytools.form_get("txt_spe_HtmlFile");
                this.model_spe.spe_HrefUrl = xytools.form_get("txt_spe_HrefUrl");
                this.model_spe.spe_AudiTing = int.Parse(xytools.form_get("ra_spe_AudiTing"));
                this.model_spe.spe_KeyWords = xytools.form_get("txt_spe_KeyWords");
                this.model_spe.spe_Description = xytools.form_get("txt_spe_Description");
                this.model_spe.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                //管理员
                if (Session["adm_id"] != null && Session["adm_id"].ToString() != "")
                {
                    this.model_spe.spe_Uid = int.Parse(Session["adm_id"].ToString());
                }
                else
                {
                    this.model_spe.spe_Uid = 1;
                }
                this.model_spe.spe_Ato = "dorbefen_AdminInfo";
                this.bll_spe.Update(this.model_spe);
                // Reaching this line only means Update did not throw; its own result is not
                // inspected.
                sets = 1;
            }
            catch 
            {

            }
            return sets;
        }

        /// <summary>
        /// 初是化信息
        /// </summary>
        /// <param name="spid"></param>
        protected void InitLaod(int spid)
        {
            // GetModel's result replaces the shared model_spe; when it is null the str_ fields
            // keep their empty defaults.
            model_spe = this.bll_spe.GetModel(spid);
            if (model_spe!=null)
            {
                this.str_title = this.model_spe.spe_Title.ToString();
                this.str_con = this.model_spe.spe_Reading.ToString();
                this.str_s_ccid = this.model_spe.CustomClassId.ToString();
                this.str_sid = this.model_spe.spe_ID.ToString();
                // E_NowTime is the server's current local time in the current culture's default
                // format, not a stored value.
                this.E_NowTime = DateTime.Now.ToString();
            }
        }
        #endregion

        #region 删除专题
        /// <summary>
        /// Returns 1 when Delete completes without throwing and 0 when it throws; whether a row
        /// existed for sid is not checked.
        /// </summary>
        protected int DelSpecial(int sid)
        {
            int sets = 0;
            try
            {
                bll_spe.Delete(sid);
                sets = 1;
            }
            catch 
            {
            }
            return sets;
        }
        #endregion

    }
}
