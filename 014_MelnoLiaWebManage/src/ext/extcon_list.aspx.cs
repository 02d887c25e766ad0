/*
 * Lists the stored values of one extension field type, chosen by the eid query value. On first
 * load it reads the type's name and up to seven field labels into public strings for the markup.
 * It then binds the content rows of that type to the R1 repeater.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.ext
{
    public class extcon_list : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_ExtField bll_DEF = new BLL.dorbefen_ExtField();
        MelnoLia.BLL.dorbefen_FieldCon bll_DFC=new BLL.dorbefen_FieldCon ();
        public string extf_type_id;
        public string extf_type_name;
        /// <summary>
        /// Labels of the seven extension columns; they stay null when no type row matches.
        /// </summary>
        public string extf_name1;
        public string extf_name2;
        public string extf_name3;
        public string extf_name4;
        public string extf_name5 ;
        public string extf_name6 ;
        public string extf_name7 ;
        protected Repeater R1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] url_NoDataEmpty = new string[] { "eid" };         //url-id 无空值检测
                // An eid that is present but not numeric throws from int.Parse, and nothing here
                // catches it.
                if (xytools.url_exist(url_NoDataEmpty) && xytools.url_get("eid") != "")
                {
                    extf_type_id = xytools.url_get("eid");
                    GetExtFieldName(int.Parse(xytools.url_get("eid"))); //获取扩展字段信息
                    GetFieldCon(int.Parse(xytools.url_get("eid")));  //获取扩展字段内容
                }
            }
        }
        protected void GetExtFieldName(int eid)
        {
            // The int parameter makes the filter a plain number, e.g. eid 3 gives extf_id=3; only
            // the first matching row is read.
            DataSet ds = bll_DEF.GetList("extf_id=" + eid);
            if(ds.Tables [0].Rows.Count >0)
            {
                extf_type_name = ds.Tables[0].Rows[0]["extf_type_name"].ToString();
                extf_name1 = ds.Tables[0].Rows[0]["extf_name1"].ToString();
                extf_name2 = ds.Tables[0].Rows[0]["extf_name2"].ToString();
                extf_name3 = ds.Tables[0].Rows[0]["extf_name3"].ToString();
                extf_name4 = ds.Tables[0].Rows[0]["extf_name4"].ToString();
                extf_name5 = ds.Tables[0].Rows[0]["extf_name5"].ToString();
                extf_name6 = ds.Tables[0].Rows[0]["extf_name6"].ToString();
                extf_name7 = ds.Tables[0].Rows[0]["extf_name7"].ToString();
            }
        }
        protected void GetFieldCon(int eid)
        {
            // Binds whatever the business layer returns for this type; an empty result renders an
            // empty repeater.
            R1.DataSource = bll_DFC.GetList("fiec_extf_id=" + eid);
            R1.DataBind();
        }

    }
}
