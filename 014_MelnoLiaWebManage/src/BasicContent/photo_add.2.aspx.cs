/*
 * Creates a photo album from a posted admin form, then regenerates the pages tied to it. Page_Load
 * takes the create path only when action=add and xytools reports both hid_ccid and
 * txt_photoclass_Title. Add_Photo_Class copies the form fields into a dorbefen_PhotoClass model,
 * parsing dates, booleans and integers, and returns the business layer's Add result. A positive
 * result is passed as the new album id to BuildCenter.PhotoClassAdd, followed by a redirect to
 * photo.aspx. Any other request only fills E_DateNow and E_BuildPattern for the blank form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.CMS.Build;
using MelnoLia.CMS;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class photo_add : ManagePagebasic
    {
        #region 属性
        public string pc_pic = ""; 
        public string E_DateNow = string.Empty;//当前日期
        public string E_BuildPattern = string.Empty;//HTML模式
        #endregion

        #region  页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            #region url参数
            string[] keys = new string[] { "action" };
            string[] keys2 = new string[] { "hid_ccid", "txt_photoclass_Title" };
            #endregion
            if (xytools.url_existNoData(keys) && xytools.url_get("action") == "add")
            {
                if (xytools.form_existNoData(keys2))
                {
                    int _iResult = 0;
                    // Without an adm_id session value the album is never created; _iResult stays 0
                    // and the failure alert is shown.
                    if (Session["adm_id"] != null)
                    {
                        _iResult = Add_Photo_Class(int.Parse(Session["adm_id"].ToString()));
                    }
                    // The positive return value serves as the new album's id for page generation.
                    if (_iResult > 0)
                    {
                        //生成相关页面(生成所属栏目[相册.aspx]和[栏目首页]) -相册管理
                        BuildCenter.PhotoClassAdd(_iResult);

                        xytools.web_alert_new_url("相册创建成功,您可以进入相册上传图片啦!", "photo.aspx");
                    }
                    else
                    {
                        xytools.web_alert("相册未创建");
                    }
                }
            }
            else
            {
                // The markup reads these defaults; Add_Photo_Class later reads a posted
                // txt_BuildPattern when composing the HTML file path.
                E_DateNow = DateTime.Now.ToString();//当前日期
                BuildInfo _build = new BuildInfo();
                E_BuildPattern = _build.GetBuildPattern();//获取HTML模式
            }
        }
        #endregion

        #region  创建相册
        /// <summary>
        /// DateTime.Parse, bool.Parse and int.Parse below throw on a missing or malformed field, so
        /// the form must post valid values for all of them, not just the two keys Page_Load checks.
        /// </summary>
        protected int Add_Photo_Class(int uid)
        {
            MelnoLia.Model.dorbefen_PhotoClass _model = new MelnoLia.Model.dorbefen_PhotoClass();
            MelnoLia.BLL.dorbefen_PhotoClass bll = new MelnoLia.BLL.dorbefen_PhotoClass();

            _model.pc_Attribute = xytools.form_get("ck_photoclass_Attribute");//属性
            _model.pc_Title = xytools.form_get("txt_photoclass_Title");//标题
            _model.pc_AbTitle = xytools.form_get("txt_photoclass_AbTitle");//短标题
            _model.pc_TitleColor = xytools.form_get("txt_photoclass_TitleColor");//标题题色
            _model.pc_Tags = xytools.form_get("txt_photoclass_Tags");//TAG标签
            // The two source fields are joined by a pipe, e.g. "News" and "Agency" give
            // "News|Agency", and two empty fields give "|".
            _model.pc_From = xytools.form_get("txt_photoclass_From") + "|" + xytools.form_get("txt_photoclass_From2");//来源
            _model.pc_Author = xytools.form_get("txt_photoclass_Author");//作者
            _model.pc_Pic = xytools.form_get("txt_photoclass_Pic");//缩略图
            _model.pc_AbCon = xytools.form_get("txt_photoclass_AbCon");//缩略内容
            _model.pc_Con = xytools.form_get("txt_photoclass_Con");//内容
            _model.pc_AddTime = DateTime.Parse(xytools.form_get("txt_photoclass_AddTime"));//录入时间
            _model.pc_PageWay = bool.Parse(xytools.form_get("ra_photoclass_PageWay"));//分页显示方式
            _model.pc_IsAllowComment = bool.Parse(xytools.form_get("ra_photoclass_IsAllowComment"));//允许评论
            _model.pc_Build = bool.Parse(xytools.form_get("ra_photoclass_Build"));//生成
            // Builds the path as /pattern/name+suffix, e.g. pattern html, name album1 and suffix
            // .html give /html/album1.html.
            string _x = string.Format("/{0}/{1}{2}"
, xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_photoclass_HtmlFile"), xytools.form_get("txt_photoclass_HtmlFile2"));
            _model.pc_HtmlFile = _x;
            _model.pc_HrefUrl = xytools.form_get("txt_photoclass_HrefUrl");//外链URL
            _model.pc_AudiTing = int.Parse(xytools.form_get("ra_photoclass_AudiTing"));//录入时的审核状态
            _model.pc_KeyWords = xytools.form_get("txt_photoclass_KeyWords");//关键词
            _model.pc_Description = xytools.form_get("txt_photoclass_Description");//描述
            _model.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            _model.pc_Pas_TiWen = xytools.form_get("txt_pc_tiwen");//访问提问
            _model.pc_Pas_HuiDa = xytools.form_get("txt_pc_huida");//访问回答
            // When the session id is missing or empty, the album owner falls back to admin id 1.
            if (Session["adm_id"] != null && Session["adm_id"].ToString() != "")
            {
                _model.pc_Uid = int.Parse(Session["adm_id"].ToString());
            }
            else
            {
                _model.pc_Uid = 1;
            }
            // Records the owning table name as the admin table, the same value video_add stores in
            // v_Ato.
            _model.pc_Ato = "dorbefen_AdminInfo";

            return bll.Add(_model);
        }
        #endregion

    }
}
