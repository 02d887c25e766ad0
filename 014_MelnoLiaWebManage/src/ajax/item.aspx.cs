/*
 * Management AJAX endpoint that dispatches on the action query value. upcom compares the built-in
 * version with update info fetched by CMSUpService, getcolumns returns a table's columns as JSON,
 * and getdatatemplate returns the data-template rows linked to a custom class. Results are written
 * straight to the response, and an unlisted or missing action writes nothing.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

using MelnoLia.Utility;
using MelnoLia.Utility.Data;
using MelnoLia.Action;
namespace MelnoLia.Web.Manage.ajax
{
    public partial class item : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string _action = xytools.url_get("action");
            if (!string.IsNullOrEmpty(_action))
            {
                switch (_action)
                {
                    case "upcom":
                        UpCommand();
                        break;
                    case "getcolumns":
                        GetColumns();
                        break;
                    case "getdatatemplate":
                        GetDataTemplate();
                        break;
                }
            }
        }

        /// <summary>
        /// 获取数据模板调用字段
        /// </summary>
        protected void GetDataTemplate()
        {
            int cid = SafeConvert.ToInt(xytools.url_get("cid"));
            // cid is converted to an int first, so only a number is formatted into the SQL. The
            // subquery finds the class's data template id, and its rows are returned ordered by
            // Sort.
            string sql_str = string.Format("select * from dorbefen_DataTemplate where TemplateId=(select cc_DataTid from dorbefen_CustomClass where cc_ID={0}) order by Sort asc", cid);
            DataSet ds = DbHelperSQL.Query(sql_str);
            // When the query finds no rows, the literal "[]" is written so the caller still
            // receives a JSON array.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                string json_ = JsonHelper.DataTableToJsonClear(dt);
                xytools.write(json_);
            }
            else
            {
                xytools.write("[]");
            }
        }
        /// <summary>
        /// 获取输入模板的调用字段
        /// </summary>
        protected void GetInputTemplate()
        {
            int cid = SafeConvert.ToInt(xytools.url_get("cid"));
            string html = string.Empty;
            try
            {
                MelnoLia.Data.Model.dorbefen_CustomClass model = new MelnoLia.Basic.BLL.dorbefen_CustomClass().GetModel(cid);
                if (model != null)
                {
                    string strUrl = string.Empty;
                    if (File.Exists(System.Web.HttpContext.Current.Server.MapPath("~" + strUrl)))
                    {
                        using (StreamReader sr = new StreamReader(System.Web.HttpContext.Current.Server.MapPath(strUrl), System.Text.Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding)))
                        {
                            html = sr.ReadToEnd();
                            sr.Close();
                        }
                    }
                }
                xytools.write(html);
            }
            catch
            {
                // Any failure while loading or reading the template gives an empty response
                // instead of an exception.
                xytools.write("");
            }
        }

        /// <summary>
        /// 获取字段列表
        /// </summary>
        protected void GetColumns()
        {
            string tablename = xytools.url_get("tablename");
            string reStr=string.Empty;
            try
            {
                 // On failure the exception is logged and reStr stays empty, so the caller gets an
                 // empty body rather than JSON.
                 reStr= JsonHelper.DataTable2Json(BasicServer.GetAllColumsByTableName(tablename));  
            }
            catch(Exception ex)
            {
                EasyLog.WriteLog(ex);
            }
            xytools.write(reStr);
        }

        /// <summary>
        /// 命令行升级
        /// </summary>
        protected void UpCommand()
        {
            CMSUpService uc = new CMSUpService();
            CMSUpService.UpInfo us = uc.GetUpInfo();
            Version currentVersion = new Version("3.1.3");
            // new Version throws if the fetched version text is not in dotted numeric form, and no
            // handler surrounds it here.
            Version newVersion = new Version(us.version);
            // CompareTo is negative when the built-in version is lower, e.g. built-in 1.2.0
            // against fetched 1.3.0 gives -1. Only then are the fetched version, text and download
            // address reported with isup "1"; an equal or older fetched version keeps the defaults
            // with isup "0".
            int result = currentVersion.CompareTo(newVersion);
            string isup = "0";
            string v = "3.0.0";
            string t = "已是最新版本";
            string d = "http://updates.example/v/3.0.0.zip";
            if (result <= -1)
            {
                isup = "1";
                v = us.version;
                t = us.context;
                d = us.downdurl;
            }
            // The reply is a one-element JSON array with keys isup, v, t and d.
            Response.Write("[{\"isup\":\"" + isup + "\",\"v\":\"" + v + "\",\"t\":\"" + t + "\",\"d\":\"" + d + "\"}]");
        }
    }
}
