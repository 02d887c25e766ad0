/*
 * Displays one dorbefen_FieldCon record for the fid in the query string. GetCon joins the record
 * to its dorbefen_ExtField definition. It turns each of the 15 numbered label and value column
 * pairs into an HTML table row in FCHTML, and copies the add time, directory and HTML file name.
 * GetSeo then reads the keywords and description stored in dorbefen_Seo for the same id. Both run
 * only on the first request, and fid must parse as an int.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;


namespace MelnoLia.Web.Manage.content
{
    public class con_view : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_FieldCon bll_FieldCon = new MelnoLia.BLL.dorbefen_FieldCon();
        /// <summary>
        /// Stays null unless at least one label column is non-empty.
        /// </summary>
        public string FCHTML;
        //模板相关属性
        public string E_fiec_addtime;
        public string E_fiec_dirname;
        public string E_fiec_htmlfile;
        public string E_seo_keywords;
        public string E_seo_description;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] fidarry ={
                                   "fid",
                               };
                if (xytools.url_exist(fidarry))
                {
                    this.GetCon(int.Parse(xytools.url_get("fid")));
                    //获取Seo数据
                    this.GetSeo(int.Parse(xytools.url_get("fid")));
                }
            }

        }
        /// <summary>
        /// 获取扩展数据
        /// </summary>
        /// <param name="fid"></param>
        protected void GetCon(int fid)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("SELECT dorbefen_ExtField.*, dorbefen_FieldCon.*, dorbefen_FieldCon.fiec_id AS Expr1");
            strsql.Append(" FROM dorbefen_FieldCon INNER JOIN ");
            strsql.Append(" dorbefen_ExtField ON dorbefen_FieldCon.fiec_extf_id = dorbefen_ExtField.extf_id");
            // fid is an int, so only a number is inserted into the WHERE text.
            strsql.Append(" WHERE (dorbefen_FieldCon.fiec_id =" + fid + ")");
            DataSet ds = DbHelperSQL.Query(strsql.ToString());
            StringBuilder sb_fc = new StringBuilder();
            
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Label columns are extf_name1 to extf_name15 and values are fiec_con1 to
                // fiec_con15 with the same index. For example, extf_name1=Size and extf_name2
                // empty produce one row, for Size and fiec_con1. Both the label and the value are
                // written into the HTML as stored.
                for (int i = 1; i <= 15; i++)
                {
                    if (ds.Tables[0].Rows[0]["extf_name" + i].ToString() != "")
                    {
                        sb_fc.Append("<tr><td width='23%'align='right'><span>" + ds.Tables[0].Rows[0]["extf_name" + i].ToString() + " ：</span></td>");
                        sb_fc.Append("<td width='77%'>" + ds.Tables[0].Rows[0]["fiec_con" + i].ToString() + "</td></tr>");
                    }
                }
                // These fields are filled from the first joined row even when no labels are set.
                this.E_fiec_addtime=ds.Tables[0].Rows[0]["fiec_addtime"].ToString();
                this.E_fiec_dirname=ds.Tables[0].Rows[0]["fiec_dirname"].ToString();
                this.E_fiec_htmlfile = ds.Tables[0].Rows[0]["fiec_htmlfile"].ToString();
                
            }
            if (sb_fc != null && sb_fc.ToString() != "")
            {
                FCHTML = sb_fc.ToString();
            }
        }
        /// <summary>
        /// 获取Seo数据
        /// </summary>
        /// <param name="fid"></param>
        protected void GetSeo(int fid)
        {
            // SEO rows are matched by the table name dorbefen_FieldCon and the numeric fid.
            string strsql = "select * from dorbefen_Seo where seo_key_table='dorbefen_FieldCon' and seo_key_id="+fid;
            DataSet ds = DbHelperSQL.Query(strsql);
            // Without a matching row, the two SEO fields stay null.
            if(ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
            {
                this.E_seo_keywords=ds.Tables[0].Rows[0]["seo_keywords"].ToString();
                this.E_seo_description = ds.Tables[0].Rows[0]["seo_description"].ToString();
            }
        
        }

    }
}
