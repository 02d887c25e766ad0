/*
 * Adds a video record from a posted admin form and regenerates the pages that depend on it.
 * Page_Load takes the create path only when action=add and xytools reports hid_ccid, txt_v_Title
 * and txt_v_Con; otherwise it alerts that a required item is empty. Video_add maps the form into a
 * dorbefen_Video model and returns the business layer's Add result. A positive result is treated
 * as the new video's id, passed to BuildCenter.VideoUp, and followed by a redirect to video.aspx.
 * Requests without action=add only fill E_AddTime and E_BuildPattern for the blank form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.CMS.Build;
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class video_add : System.Web.UI.Page
    {
        #region 属性
        public string E_AddTime = string.Empty;//当前日期
        public string E_BuildPattern = string.Empty;//HTML模式
        #endregion

        #region  页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            #region url参数
            string[] keys = new string[] { "action" };
            string[] keys2 = new string[] { "hid_ccid", "txt_v_Title", "txt_v_Con" };
            #endregion
            if (xytools.url_existNoData(keys) && xytools.url_get("action") == "add")
            {
                if (xytools.form_existNoData(keys2))
                {
                    int _iResult = Video_add();
                    if (_iResult > 0)
                    {
                        // The Add result serves as the new video's id here.
                        BuildCenter.VideoUp(_iResult);//生成相关页面
                        xytools.web_alert_new_url("视频已添加成功!", "video.aspx");
                    }
                    else
                    {
                        xytools.web_alert("视频未添加!");
                    }
                }
                else
                {
                    xytools.web_alert("所需项有空值");
                }
            }
            else
            {
                E_AddTime = DateTime.Now.ToString();
                BuildInfo _build = new BuildInfo();
                E_BuildPattern = _build.GetBuildPattern();//获取HTML模式
            }
        }
        #endregion

        #region  添加视频
        /// <summary>
        /// Every DateTime.Parse, bool.Parse and int.Parse below throws on a missing or malformed
        /// field, so the form must post valid values for all of them, not only the three keys
        /// Page_Load checks.
        /// </summary>
        protected int Video_add()
        {
            MelnoLia.BLL.dorbefen_Video bll = new MelnoLia.BLL.dorbefen_Video();
            MelnoLia.Model.dorbefen_Video _model = new MelnoLia.Model.dorbefen_Video();



            _model.v_AbCon = xytools.form_get("txt_v_AbCon");//录入缩略内容
            _model.v_AbTitle = xytools.form_get("txt_v_AbTitle");//副标题
            _model.v_AddTime = DateTime.Parse(xytools.form_get("txt_v_AddTime"));//录入时间
            _model.v_Ato = "dorbefen_AdminInfo";//模型ID
            _model.v_Attribute = xytools.form_get("ck_v_Attribute");//信息属性
            _model.v_AudiTing = int.Parse(xytools.form_get("ra_v_AudiTing"));//录入时内容需要审核
            _model.v_Author = xytools.form_get("txt_v_Author");//文章作者
            _model.v_Build = bool.Parse(xytools.form_get("ra_v_Build"));//允许生成
            _model.v_Title = xytools.form_get("txt_v_Title");//标题
            _model.v_Con = xytools.form_get("txt_v_Con");//内容
            _model.v_Description = xytools.form_get("txt_v_Description");//描述
            _model.v_From = xytools.form_get("txt_v_From");//来源
            _model.v_HrefUrl = xytools.form_get("v_HrefUrl");//外部链接
            string _x = string.Format("/{0}/{1}{2}"
           , xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_v_HtmlFile"), xytools.form_get("txt_v_HtmlFile2"));
            _model.v_HtmlFile = _x;//页面名称
            _model.v_IsAllowComment = bool.Parse(xytools.form_get("ra_v_IsAllowComment"));//允许评论
            // A new video always starts as not yet generated; generation happens afterwards
            // through BuildCenter.VideoUp in Page_Load.
            _model.v_IsCreated = bool.Parse("false");//已生成内容
            _model.v_KeyWords = xytools.form_get("txt_v_KeyWords");//关键词
            _model.v_PageWay = bool.Parse(xytools.form_get("ra_v_PageWay"));//分页方式
            _model.v_Pic = xytools.form_get("txt_v_Pic");//缩略图
            _model.v_PlayFile = xytools.form_get("txt_v_PlayFile");//文件地址
            _model.v_PlayTools = int.Parse(xytools.form_get("sel_v_PlayTools"));//播放器
            _model.v_Tags = xytools.form_get("txt_v_Tags");//TAG标签
            _model.v_TitleColor = xytools.form_get("txt_v_TitleColor");//标题颜色
            // The update time starts equal to the posted add time.
            _model.v_UpDateTime = DateTime.Parse(xytools.form_get("txt_v_AddTime"));//更新时间
            // If xytools.StringToInt (default 0) gives a non-zero count, the posted text itself is
            // converted; otherwise "0" is used, e.g. "25" gives 25 and "0" gives 0.
            _model.v_Views = System.Convert.ToInt32(xytools.StringToInt(xytools.form_get("txt_v_Views"), 0) != 0 ? xytools.form_get("txt_v_Views") : "0");//浏览数
            _model.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));//栏目ID
            // A null adm_id falls back to admin id 1; any other session value must be numeric for
            // int.Parse.
            if (Session["adm_id"] != null)
            {
                _model.v_Uid = int.Parse(Session["adm_id"].ToString());//录入者ID
            }
            else
            {
                _model.v_Uid = 1;//录入者ID
            }
            return bll.Add(_model);

        }
        #endregion

    }
}
