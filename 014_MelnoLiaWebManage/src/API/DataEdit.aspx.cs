/*
 * Admin page that edits an existing API definition. On the first load it reads id from the
 * request, fills the table dropdown, loads the record and copies its fields into the controls. The
 * column-list values go into public strings for the markup to render, while Id, AddTime and
 * CallInt are kept in hidden fields so the postback can rebuild the whole model. On save it
 * reconstructs a dorbefen_API from the posted values, stamps the current admin and time, calls
 * Update and redirects to DataList.aspx; errors are logged and shown in an alert.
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
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.API
{
    public partial class DataEdit : ManageBasicPage
    {
        /// <summary>
        /// These public strings are set only inside ShowInfo on the first load and are read by the
        /// page markup; on a postback they keep their empty defaults.
        /// </summary>
        public string strKeyTable = string.Empty;
        public string ShowColum = string.Empty;
        public string InputColum = string.Empty;
        public string NoRepeatColumList = string.Empty;
        public string NoDataCoumList = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Without a non-blank id nothing is loaded; a non-numeric id makes Convert.ToInt32
                // throw, and no try block surrounds it.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int Id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(Id);
                }
            }
        }
        #region 模型赋值
        private void ShowInfo(int Id)
        {
            //=====加载数据上来开始=============// 

            //加载数据库表到列表里
            KeyTable.DataSource = BasicServer.GetAllTableName();
            KeyTable.DataTextField = "name";
            KeyTable.DataValueField = "name";
            KeyTable.DataBind();
            // The dropdown has to be bound and given its placeholder before KeyTable.SelectedValue
            // is set below, because the assignment needs an existing item with that value.
            KeyTable.Items.Insert(0, new ListItem("选择一个表名", "0"));
            //=====加载数据上来结束=============// 




           //=====加载单条数据开始=============// 
            MelnoLia.Basic.BLL.dorbefen_API bll = new dorbefen_API();
            MelnoLia.Data.Model.dorbefen_API model = bll.GetModel(Id);
           //模型赋值开始
                hidId.Value = model.Id.ToString();
                Name.Text = model.Name;
                EnName.Text = model.EnName;
                Con.Text = model.Con;
                // UseType, RequestMode and ReturnData are selected through their ToString text,
                // which must equal an item value in the matching list or the WebForms control
                // throws.
                UseType.SelectedValue = model.UseType.ToString();
                KeyTable.SelectedValue = model.KeyTable;
                this.strKeyTable = model.KeyTable;
                    this.ShowColum=model.ShowColum;
                    this.InputColum = model.InputColum;
                IsDomain.Text = model.IsDomain;
                IsIpList.Text = model.IsIpList;
                StaticWhere.Text = model.StaticWhere;
                RequestMode.SelectedValue = model.RequestMode.ToString();
                    this.NoRepeatColumList = model.NoRepeatColumList;
                    this.NoDataCoumList = model.NoDataCoumList;
                ReturnData.SelectedValue = model.ReturnData.ToString();
                // AddTime and CallInt round-trip through hidden fields so the update writes them
                // back unchanged; a null nullable gives an empty string here, and the default
                // DateTime text drops milliseconds.
                hidAddTime.Value = model.AddTime.ToString();
                hidCallInt.Value = model.CallInt.ToString();

        }
        #endregion
        //修改
        protected void Unnamed1_Click(object sender, EventArgs e)
        {
            try
            {
                //====获取信息开始===========//
                int _Id = int.Parse(hidId.Value);
                string _Name = Name.Text;
                string _EnName = EnName.Text;
                string _Con = Con.Text;
                int _UseType =int.Parse(UseType.SelectedValue);
                string _KeyTable =KeyTable.SelectedValue;
                string _ShowColum =xytools.form_get("ShowColum");
                string _InputColum = xytools.form_get("InputColum");
                string _IsDomain = IsDomain.Text;
                string _IsIpList = IsIpList.Text;
                string _StaticWhere = StaticWhere.Text;
                decimal _RequestMode = decimal.Parse(RequestMode.SelectedValue); 
                decimal _CallInt =SafeConvert.ToDecimal(hidCallInt.Value); 
                string _NoRepeatColumList =xytools.form_get("NoRepeatColumList");
                string _NoDataCoumList =xytools.form_get("NoDataCoumList");
                int _ReturnData = int.Parse(ReturnData.SelectedValue); 
                // AdminId is overwritten with the admin doing the edit, not kept from the loaded
                // record.
                int _AdminId = CurrentAdminUser.adm_ID;
                DateTime _AddTime =SafeConvert.ToDateTime(hidAddTime.Value); 
                // UpTime is always replaced with the save time, which is why ShowInfo does not
                // load it.
                DateTime _UpTime = System.DateTime.Now;
                //====获取信息结束===========//
                //====赋值开始======//
                MelnoLia.Data.Model.dorbefen_API model = new MelnoLia.Data.Model.dorbefen_API();
                model.Id =_Id; 
        model.Name =_Name; 
        model.EnName =_EnName; 
        model.Con =_Con; 
        model.UseType =_UseType; 
        model.KeyTable =_KeyTable; 
        model.ShowColum =_ShowColum; 
        model.InputColum =_InputColum; 
        model.IsDomain =_IsDomain; 
        model.IsIpList =_IsIpList; 
        model.StaticWhere =_StaticWhere; 
        model.RequestMode= new decimal?(_RequestMode); 
        model.CallInt =new decimal?(_CallInt); 
        model.NoRepeatColumList =_NoRepeatColumList; 
        model.NoDataCoumList =_NoDataCoumList; 
        model.ReturnData =_ReturnData; 
        model.AdminId =_AdminId; 
        model.AddTime =_AddTime; 
        model.UpTime =new DateTime?(_UpTime); 
                //====赋值结束======//
                MelnoLia.Basic.BLL.dorbefen_API bll = new dorbefen_API();
                // Update's result is not checked; the success alert appears whenever Update
                // returns without an exception.
                bll.Update(model);
                xytools.web_alert_new_url("已修改成功!", "DataList.aspx");
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
                xytools.web_alert("修改出错,请查看log日志");
            }
        }
        //取消
        protected void quxiao_Click(object sender, EventArgs e)
        {
            Response.Redirect("DataList.aspx");
        }
    }
}
