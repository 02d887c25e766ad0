/*
 * Edits or deletes one content structure record. On first load a nonzero dtid in the query string
 * loads the stored name, sort and add time into public fields for the form. The action query value
 * then selects Edit, which reloads the record by the posted dtid, overwrites name, add time and
 * sort, clears content, control and remarks, and saves it; or Delete, which removes the record
 * named by the id query value. Both paths end in an alert, and on success redirect to the
 * structure list.
 */
using System;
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

namespace MelnoLia.Web.Manage.Content {
    /// <summary>
    /// 内容结构 编辑
    /// </summary>
    public partial class EditDataTemplate : UI.ManageBasicPage {

        #region 参数

        /// <summary>
        /// Id of the record to delete, read from the id query value by Delete.
        /// </summary>
        public int id = 0;
        /// <summary>
        /// Id of the record to show, read from the dtid query value; 0 leaves the form fields
        /// empty.
        /// </summary>
        public int dtid = 0;
        public string TemplateName = string.Empty;
        public int Sort = 0;
        public string addtime = string.Empty;
        #endregion
        #region 页面初始
        /// <summary>
        /// Loading happens before the action is handled, so an edit or delete request that also
        /// carries dtid loads the record first.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!Page.IsPostBack) {
                dtid = SafeConvert.ToInt(xytools.url_get("dtid"));
                if (dtid != 0) {
                    InitData();
                }

                string action = xytools.url_get("action");
                if (!string.IsNullOrEmpty(action)) {
                    // Any action other than "edit" or "del" is ignored.
                    switch (action) {
                        case "edit":            //编辑发布内容
                            Edit();
                            break;
                        case "del":            //删除
                            Delete();
                            break;
                    }
                }
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes only when the id query value is a nonzero number. The alert and redirect still
        /// run when it is 0, and exceptions are swallowed without a message.
        /// </summary>
        protected void Delete() {

            try {
                id = SafeConvert.ToInt(xytools.url_get("id"));
                if (id != 0) {           
                    new Basic.BLL.dorbefen_DataTemplate().Delete(id);
                }
                xytools.web_alert_new_url("已删除!", "CustomContentList.aspx");
            }
            catch (Exception) {
            }
            finally { }
        }
        #endregion

        #region 编辑
        /// <summary>
        /// The record is read back first, so only the fields set here change and the rest keep
        /// their stored values. Any exception is logged and shown as a busy-server alert.
        /// </summary>
        protected void Edit() {

            try {
                Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();
                // The record key comes from the posted dtid, not from the query string.
                model = new Basic.BLL.dorbefen_DataTemplate().GetModel(SafeConvert.ToInt(xytools.form_get("dtid")));
                model.TemplateName = xytools.form_get("TemplateName");
                // The add time is taken from the form, so the stored value can be changed on edit.
                model.AddTime = SafeConvert.ToDateTime(xytools.form_get("addtime"));
                // Content, control and remarks are reset to empty on every edit.
                model.Content = string.Empty;
                model.Control = string.Empty;
                model.Remarks = string.Empty;
                model.Sort = SafeConvert.ToInt(xytools.form_get("Sort"));
                model.UpTime = DateTime.Now;
                new Basic.BLL.dorbefen_DataTemplate().Update(model);
                xytools.web_alert_new_url("已更新", "CustomContentList.aspx");
            }
            catch (Exception e) {
                EasyLog.WriteLog(e);
                xytools.web_alert("服务器忙!");
            }
            finally { }
        }
        #endregion
        #region 初始化数据
        protected void InitData()
        {
            Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();
            // Copies name, sort and add time into the public fields the form renders; add time
            // becomes text in the default format.
            model= new Basic.BLL.dorbefen_DataTemplate().GetModel(dtid);
            TemplateName = model.TemplateName;
            Sort = SafeConvert.ToInt(model.Sort);
            addtime = model.AddTime.ToString();
        }
        #endregion
    }
}
