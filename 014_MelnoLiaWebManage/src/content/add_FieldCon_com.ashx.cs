/*
 * Adds one content record from a posted form. After the key check and a non-empty hid_ccid, it
 * copies the model id, class id, tags, SEO fields and fifteen Hcon_N values into mdl_FC and calls
 * bll_FC.Add. A positive insert id shows a success alert that redirects to con_list.aspx.
 * Otherwise the success branch writes nothing, while a failed key check shows a form-error alert.
 * GetEle_Value turns any Hcon_N field that was not posted into an empty string, so forms with
 * fewer fields still fill all fifteen properties.
 */
using System.Web;
using System.Web.Services;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using System.Web.Security;
namespace MelnoLia.Web.Manage.content
{
    /// <summary>
    /// add_FieldCon_com 的摘要说明
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://tempuri.org/")]
    public class add_FieldCon_com : IHttpHandler
    {
        #region
        private MelnoLia.BLL.dorbefen_FieldCon bll_FC = new MelnoLia.BLL.dorbefen_FieldCon();//插入数据
        private MelnoLia.Model.dorbefen_FieldCon mdl_FC = new MelnoLia.Model.dorbefen_FieldCon();//插入数据
        private MelnoLia.BLL.dorbefen_Tag bll_Tag = new MelnoLia.BLL.dorbefen_Tag();
        private MelnoLia.Model.dorbefen_Tag mdl_Tag = new MelnoLia.Model.dorbefen_Tag();//Tag
        #endregion
  
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            // txt_seo_description, txt_seo_keywords and txt_fiec_htmlfile are not among the
            // checked keys. They are read below without that check.
            string[] url_keys_add = { "hid_ccid", "ExtfId", "ExtfId", "EleCount", "txt_tag","hid_tag_id" }; //url参数的keys 
            if (xytools.form_exist(url_keys_add) == true && xytools.form_get("hid_ccid") != "")
            {
                //获得表单值
                mdl_FC.fiec_Extf_Id = int.Parse(xytools.form_get("ExtfId"));//模型ID 必须
                mdl_FC.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));//当前栏目（自定义类别，关联自定义类型列表ID） 必须 以3代替
                mdl_FC.fiec_Tags = xytools.form_get("txt_tag");//获得标签
                mdl_FC.fiec_Con1 = GetEle_Value(1);
                mdl_FC.fiec_Con2 = GetEle_Value(2);
                mdl_FC.fiec_Con3 = GetEle_Value(3);
                mdl_FC.fiec_Con4 = GetEle_Value(4);
                mdl_FC.fiec_Con5 = GetEle_Value(5);
                mdl_FC.fiec_Con6 = GetEle_Value(6);
                mdl_FC.fiec_Con7 = GetEle_Value(7);
                mdl_FC.fiec_Con8 = GetEle_Value(8);
                mdl_FC.fiec_Con9 = GetEle_Value(9);
                mdl_FC.fiec_Con10 = GetEle_Value(10);
                mdl_FC.fiec_Con11 = GetEle_Value(11);
                mdl_FC.fiec_Con12 = GetEle_Value(12);
                mdl_FC.fiec_Con13 = GetEle_Value(13);
                mdl_FC.fiec_Con14 = GetEle_Value(14);
                mdl_FC.fiec_Con15 = GetEle_Value(15);//标题
                // New records start with audit mark 0, fiec_Ato "dorbefen_AdminInfo" and fiec_Uid
                // 0, whatever was posted.
                mdl_FC.fiec_AudiTing = 0;//审核标记
                mdl_FC.fiec_Ato = "dorbefen_AdminInfo";
                mdl_FC.fiec_Uid = 0;
                mdl_FC.fiec_Description = xytools.form_get("txt_seo_description");
                mdl_FC.fiec_KeyWords = xytools.form_get("txt_seo_keywords");
                mdl_FC.fiec_HtmlFile = xytools.form_get("txt_fiec_htmlfile");
                // Add runs before the try, so an exception from Add is not caught by the catch
                // below. Only the alert call is inside the try.
                int insertId = bll_FC.Add(mdl_FC);
                try
                {
                    {//增加数据
                        // An insert id of 0 or less writes no response from this branch.
                        if (insertId > 0)
                        {
                            xytools.web_alert_new_url("内容添加成功!", "con_list.aspx");
                        }
                    }
                }
                catch { }
            }
            else
            { xytools.web_alert("表单错误!"); }
        }
        #region
        /// <summary>
        /// 获得指定栏目的值 表单项名为"Hcon_"加编号，不存在即返回空值 "" 
        /// </summary>
        /// <param name="i">ele的编号，与参数1~15对应</param>
        public string GetEle_Value(int i)
        {
            // For example, i = 3 checks for the key "Hcon_3" and returns its value, or "" if the
            // key is absent.
            string str = "";
            string keyname = "Hcon_" + i.ToString();
            string[] url_keys_add = { keyname }; //url参数的keys
            if (xytools.form_exist(url_keys_add) == true)
            {
                str = xytools.form_get("Hcon_" + i.ToString());//获得注入的值
            }
            return str;
        }
        #endregion
        #region
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
