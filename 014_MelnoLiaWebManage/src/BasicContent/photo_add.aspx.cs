/*
 * Creates a photo album from the admin form and stores one photo record for each uploaded image
 * path. On a request with action=add, Add_Photo_Class inserts the album from the posted fields.
 * Each comma-separated path in txt_PicList then becomes a photo with a thumbnail made by
 * MinGetThumbnailImage, and the first photo's thumbnail becomes the album cover. The static album
 * page is then built and the browser is sent to photo.aspx. Any other request prepares the blank
 * form instead: the current time, the build pattern and an AddLanguage control for the title and
 * content fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Drawing;
using MelnoLia.Utility;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.Web.Manage._control;

namespace MelnoLia.Web.Manage.basiccontent
{
    /// <summary>
    /// 图片展示的添加
    /// </summary>
    public partial class photo_add : UI.ManagePagebasic
    {
        protected System.Web.UI.WebControls.PlaceHolder pLanguage;
        protected System.Web.UI.WebControls.PlaceHolder pRes;
        public string pc_pic = "";
        /// <summary>
        /// These two are set only when the form is shown rather than submitted.
        /// </summary>
        public string E_DateNow = string.Empty;
        public string E_BuildPattern = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] action, form_TAC;
            int pclassid;
            string[] pclassform;
            int newinfoid;
            Model.dorbefen_Photo model_ph;
            BLL.dorbefen_Photo bll_ph;
            Model.dorbefen_PhotoClass model_pc;
            BLL.dorbefen_PhotoClass bll_pc;
            BuildInfo buil_info;
            AddLanguage addlang;
            action = new string[] { "action" };
            // Saving happens only when the query string has action=add; every other request
            // renders the empty form.
            if (xytools.url_existNoData(action) && xytools.url_get("action") == "add")
            {
                form_TAC = new string[] { "hid_ccid", "txt_photoclass_Title" };
                // Both the class id and the album title must be posted, otherwise nothing is saved
                // and no message is shown.
                if (xytools.form_existNoData(form_TAC))
                {
                    pclassid = 0;
                    // Without adm_id in the session, pclassid stays 0 and the "album not created"
                    // alert is shown.
                    if (Session["adm_id"] != null)
                    {
                        pclassid = Add_Photo_Class(Int32.Parse(Session["adm_id"].ToString()));
                    }
                    if (pclassid > 0)
                    {
                        if (!string.IsNullOrEmpty(xytools.form_get("txt_PicList")))
                        {
                            // For example "/up/a.jpg,,/up/b.jpg" gives three entries; the empty
                            // one is skipped but still takes an index.
                            pclassform = xytools.form_get("txt_PicList").Split(',');
                            for (int i = 0; i < pclassform.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(pclassform[i]))
                                {
                                    model_ph = new Model.dorbefen_Photo();
                                    // The title is the album title plus the 1-based position in
                                    // the list, so an album "Trip" with the list above gives
                                    // "Trip1" and "Trip3".
                                    model_ph.p_Title = xytools.form_get("txt_photoclass_Title") + (i + 1);
                                    model_ph.p_Con = string.Empty;
                                    model_ph.p_Max = pclassform[i].ToString();
                                    // txt_imgpars must be "width,height"; any other shape leaves
                                    // p_Min equal to the full-size path.
                                    model_ph.p_Min = MinGetThumbnailImage(model_ph.p_Max, xytools.form_get("txt_imgpars"));//获取缩略图
                                    model_ph.p_pc_ID = pclassid;
                                    // The sort value is the zero-based list position, so skipped
                                    // empty entries leave gaps.
                                    model_ph.p_Tax = i;
                                    bll_ph = new BLL.dorbefen_Photo();
                                    newinfoid = bll_ph.Add(model_ph);
                                    // The cover is set only from list position 0; if the first
                                    // entry is empty, no photo becomes the album cover here.
                                    if (i == 0)
                                    {
                                        model_pc = new Model.dorbefen_PhotoClass();
                                        bll_pc = new BLL.dorbefen_PhotoClass();
                                        model_pc = bll_pc.GetModel(pclassid);
                                        model_pc.pc_Pic = model_ph.p_Min;
                                        bll_pc.Update(model_pc);
                                    }
                                }
                            }
                        }
                        // Runs after all photos are stored, and also when the picture list is
                        // empty.
                        BuildCenter.PhotoClassAdd(pclassid);//生成相册栏目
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
                E_DateNow = DateTime.Now.ToString();
                buil_info = new BuildInfo();
                E_BuildPattern = buil_info.GetBuildPattern();
                //载入其他语言
                addlang = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                addlang.FromTable = "dorbefen_Photo";
                addlang.FromLanguage = 3;
                addlang.ListFieldItem.Add(new AddLanguage.FieldItem("p_Title", "标题", "", 1, "width:80%;"));
                addlang.ListFieldItem.Add(new AddLanguage.FieldItem("p_Con", "内容", "", 2, string.Empty));
                addlang.InitLoad();
                pLanguage.Controls.Add(addlang);
            }

        }

        #region 获得缩略图
        /// <summary>
        /// Writes a resized copy next to the source file and returns its site path. For "/up/a.jpg"
        /// with "120,90" it saves a_120_90.jpg in the same folder and returns "/up/a_120_90.jpg".
        /// </summary>
        protected string MinGetThumbnailImage(string service_url, string whpars)
        {
            string[] whlist = whpars.Split(','); //宽高
            string savename = string.Empty; //缩略图名称
            // Anything other than exactly two comma-separated values, or an empty path, returns
            // the path unchanged and writes no file.
            if (whlist.Length == 2)
            {
                if (!string.IsNullOrEmpty(service_url))
                {
                    System.Drawing.Image thumimg;
                    System.Drawing.Image.GetThumbnailImageAbort callb = null;
                    // The path is mapped from the application root, so it must be site-relative
                    // and begin with "/".
                    string from_fullfilename = Server.MapPath("~" + service_url);
                    string service_ufolder = System.IO.Path.GetDirectoryName(Server.MapPath("~" + service_url));
                    savename = Path.GetFileNameWithoutExtension(service_url) + "_" + whlist[0] + "_" + whlist[1] + Path.GetExtension(service_url);
                    using (System.Drawing.Image srcimg = System.Drawing.Image.FromFile(from_fullfilename))
                    using (thumimg = srcimg.GetThumbnailImage(Int32.Parse(whlist[0]), Int32.Parse(whlist[1]), callb, new System.IntPtr()))
                    {
                        thumimg.Save(Path.Combine(service_ufolder, savename));
                        thumimg.Dispose();
                    }
                    // Only the file name changes; the folder part of the returned path stays the
                    // same.
                    service_url = service_url.Replace(Path.GetFileName(service_url), savename);
                }
            }
            return service_url;
        }
        #endregion




        /// <summary>
        /// 添加相册分类
        /// </summary>
        /// <param name="uid">发布人id</param>
        /// <returns>0-失败；>0-成功</returns>
        protected int Add_Photo_Class(int uid)
        {
            // Copies the posted album fields into a new PhotoClass model and returns the id from
            // bll_pc.Add; the caller treats any value above 0 as success.
            Model.dorbefen_PhotoClass model_pc = new Model.dorbefen_PhotoClass();
            BLL.dorbefen_PhotoClass bll_pc = new BLL.dorbefen_PhotoClass();
            model_pc.pc_Attribute = xytools.form_get("ck_photoclass_Attribute");//属性
            model_pc.pc_Title = xytools.form_get("txt_photoclass_Title");//分类标题
            model_pc.pc_AbTitle = xytools.form_get("txt_photoclass_AbTitle");//副标题
            model_pc.pc_TitleColor = xytools.form_get("txt_photoclass_TitleColor");//标题颜色
            model_pc.pc_Tags = xytools.form_get("txt_photoclass_Tags");//标签
            // Source and its second part are stored as one string joined by "|".
            model_pc.pc_From = xytools.form_get("txt_photoclass_From") + "|" + xytools.form_get("txt_photoclass_From2");//内容来源
            model_pc.pc_Author = xytools.form_get("txt_photoclass_Author");//作者
            model_pc.pc_Pic = xytools.form_get("txt_photoclass_Pic");//图片缩略图
            model_pc.pc_AbCon = xytools.form_get("txt_photoclass_AbCon");//内容摘要
            model_pc.pc_Con = xytools.form_get("txt_photoclass_Con");//内容
            // DateTime.Parse, Boolean.Parse and int.Parse below throw on missing or malformed
            // values, so the album is not inserted.
            model_pc.pc_AddTime = DateTime.Parse(xytools.form_get("txt_photoclass_AddTime"));//添加时间
            // Boolean.Parse accepts only "True" or "False", in any letter case.
            model_pc.pc_PageWay = Boolean.Parse(xytools.form_get("ra_photoclass_PageWay"));//内容分页[F-不分,T-分页]
            model_pc.pc_IsAllowComment = Boolean.Parse(xytools.form_get("ra_photoclass_IsAllowComment"));//是否允许评论[F-不允许;T-允许]
            model_pc.pc_Build = Boolean.Parse(xytools.form_get("ra_photoclass_Build"));//是否生成逻辑
            // Static address "/pattern/name+suffix"; for example pattern "photo", name "album" and
            // suffix ".html" give "/photo/album.html".
            string html_file_path = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_photoclass_HtmlFile"), xytools.form_get("txt_photoclass_HtmlFile2"));
            model_pc.pc_HtmlFile = html_file_path;//静态地址
            model_pc.pc_HrefUrl = xytools.form_get("txt_photoclass_HrefUrl");//跳转地址
            model_pc.pc_AudiTing = int.Parse(xytools.form_get("ra_photoclass_AudiTing"));//是否需要审核
            model_pc.pc_KeyWords = xytools.form_get("txt_photoclass_KeyWords");//SEO关键词
            model_pc.pc_Description = xytools.form_get("txt_photoclass_Description");//SEO描述
            model_pc.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            model_pc.pc_Pas_TiWen = xytools.form_get("txt_pc_tiwen");
            model_pc.pc_Pas_HuiDa = xytools.form_get("txt_pc_huida");
            // The publisher id comes from the session, and is 1 when adm_id is missing or empty.
            if (Session["adm_id"] != null && Session["adm_id"].ToString() != "")
            {
                model_pc.pc_Uid = int.Parse(Session["adm_id"].ToString());
            }
            else
            {
                model_pc.pc_Uid = 1;
            }
            model_pc.pc_Ato = "dorbefen_AdminInfo";
            return bll_pc.Add(model_pc);
        }
    }
}
