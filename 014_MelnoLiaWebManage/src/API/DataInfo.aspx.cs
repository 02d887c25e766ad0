/*
 * Read-only detail page. On the first load with a non-blank id it fetches one API record through
 * the business layer and writes each field into its own label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.Utility;
using MelnoLia.Utility.Data;
using MelnoLia.Basic.BLL;
namespace MelnoLia.Web.Manage.API
{
    public partial class DataInfo : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the raw id text and is public so the page markup can read it.
        /// </summary>
        public string strid = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];
                    // Convert.ToInt32 throws on a non-numeric id, and nothing here catches it.
                    int Id =System.Convert.ToInt32(strid);
                    ShowInfo(Id);
                }
            }
        }
        #region 模型赋值
        private void ShowInfo(int Id)
        {
            MelnoLia.Basic.BLL.dorbefen_API bll = new dorbefen_API();
            MelnoLia.Data.Model.dorbefen_API model = bll.GetModel(Id);
           //模型赋值开始
lblId.Text=model.Id.ToString();
                lblName.Text=model.Name;
                lblEnName.Text=model.EnName;
                lblCon.Text=model.Con;
                lblUseType.Text=model.UseType.ToString();
                lblKeyTable.Text=model.KeyTable;
                lblShowColum.Text=model.ShowColum;
                lblInputColum.Text=model.InputColum;
                lblIsDomain.Text=model.IsDomain;
                lblIsIpList.Text=model.IsIpList;
                lblStaticWhere.Text=model.StaticWhere;
                // RequestMode, CallInt, AddTime and UpTime are nullable, and a null nullable's
                // ToString gives an empty string, so unset values show as blank labels.
                lblRequestMode.Text=model.RequestMode.ToString();
                lblCallInt.Text=model.CallInt.ToString();
                lblNoRepeatColumList.Text=model.NoRepeatColumList;
                lblNoDataCoumList.Text=model.NoDataCoumList;
                lblReturnData.Text=model.ReturnData.ToString();
                lblAdminId.Text=model.AdminId.ToString();
                lblAddTime.Text=model.AddTime.ToString();
                lblUpTime.Text=model.UpTime.ToString();

        }
        #endregion
    }
}
