/*
 * Creates a new content structure record. A plain first load only suggests the next sort number,
 * taken from the highest existing sort plus one. A load with action=add reads the posted name and
 * sort and checks that the name is present. It takes a TemplateId from the first matching
 * content-server row and inserts the record with empty content, control and remarks. It then
 * redirects to the structure list. All queries here work on records whose TemplateProjectId is 0.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Web._App_GlobalCache;
using MelnoLia.Web.Manage._control;
using MelnoLia.Action.Build;
using MelnoLia.Utility;
using MelnoLia.Action;

namespace MelnoLia.Web.Manage.Content
{
    /// <summary>
    /// 内容结构 新增
    /// </summary>
    public partial class CreateDataTemplate : UI.ManageBasicPage
    {
        #region 参数

        /// <summary>
        /// Suggested sort value for the form. InitData sets it; on failure it stays 0.
        /// </summary>
        public int Sort = 0;
        
        #endregion

        #region 页面初始
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The add path runs only when the query string carries action=add; any other first
                // load just fills in the defaults.
                if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "add")
                {
                    Add();
                }
                else
                {
                    InitData();
                }
            }
        }
        #endregion

        #region 默认数据
        /// <summary>
        /// 以时间先后为id
        /// </summary>
        protected void InitData()
        {
            // Takes the highest sort among project-0 templates and adds one; for example, a
            // maximum of 4 gives Sort 5. Any error is swallowed and leaves Sort at 0.
            try
            {
                //获取新的模板id
                string strSql = "select max(sort) from dorbefen_DataTemplate where TemplateProjectId=0";
                object o = DbHelperSQL.GetSingle(strSql);
                Sort = SafeConvert.ToInt(o) + 1;
            }
            catch { }
        }
        #endregion

        #region 创建新模型结构
        /// <summary>
        /// 创建新模型结构
        /// </summary>
        protected void Add()
        {
            string TemplateName = xytools.form_get("TemplateName");
            // Sort is read from the form as an integer through SafeConvert.
            int sort = SafeConvert.ToInt(xytools.form_get("Sort"));

            // A missing or empty name stops the add with an alert, and nothing is written.
            if (string.IsNullOrEmpty(TemplateName))
            {
                xytools.web_alert("未填写模型名称");
                return;
            }
            else
            {
                try
                {
                    // Only rows with a nonzero TemplateId in project 0 are asked for, and the
                    // first row supplies the id for the new record.
                    string strWhere = "TemplateId<>0 and TemplateProjectId=0";
                    System.Data.DataSet ds = Basic.ContentServer.SelByWhere(strWhere);
                    // An empty result table makes Rows[0] throw, which leads to the catch: the
                    // error is logged and the error alert is shown.
                    int tpid = SafeConvert.ToInt(ds.Tables[0].Rows[0]["TemplateId"].ToString());
                    if (tpid == 0)
                    {
                        // A zero id is replaced by 1, so the new record never gets TemplateId 0.
                        tpid = 1;
                    }


                    Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();
                    model.AddTime = DateTime.Now;
                    model.Content = string.Empty;
                    model.Control = string.Empty;
                    model.Remarks = string.Empty;
                    model.Sort = sort;
                    model.TemplateId = tpid;
                    model.TemplateName = TemplateName;
                    // Project 0 keeps the new record inside the set that CustomContentList shows.
                    model.TemplateProjectId = 0;
                    model.UpTime = DateTime.Now;
                    model.Validate = 0;
                    new Basic.BLL.dorbefen_DataTemplate().Add(model);
                    // The redirect runs only after Add returns, so a failed insert shows the error
                    // alert instead.
                    xytools.web_alert_new_url("已创建成功!", "CustomContentList.aspx");
                }
                catch (Exception ex)
                {
                    EasyLog.WriteLog(ex);
                    xytools.web_alert("创建出现错误!");
                }
            }
        }
        #endregion

    }
}
