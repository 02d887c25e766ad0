/*
 * Admin page that creates an API definition record. On the first load it fills the table dropdown
 * with the names returned by BasicServer.GetAllTableName. On submit it gathers the text boxes, the
 * list selections and several raw posted form fields into a dorbefen_API model and passes it to
 * the business layer's Add. It then alerts and redirects to DataList.aspx. The name is the only
 * required field, and an exception during the save is logged and reported in an alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility.Data;
using MelnoLia.Config;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.API
{
    public partial class CreateDataApi : ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the posted-back choice; rebinding on a
            // postback would reset KeyTable before the click handler reads SelectedValue.
            if (!IsPostBack)
            {
                InitData();   
            }
        }
        protected void InitData()
        {
            KeyTable.DataSource = BasicServer.GetAllTableName();
            KeyTable.DataTextField = "name";
            KeyTable.DataValueField = "name";
            KeyTable.DataBind();
            // The placeholder sits at index 0 with value "0", so an untouched dropdown submits "0"
            // as the key table.
            KeyTable.Items.Insert(0, new ListItem("选择一个表名", "0"));
        }
        protected void Unnamed1_Click(object sender, EventArgs e)
        {
            // A new record starts with a call count of 1; the edit page carries this value forward
            // through a hidden field.
            int CallInt = 1;
            //====获取信息开始===========//
            string _Name = Name.Text;
            string _EnName = EnName.Text;
            string _Con = Con.Text;
            // These parses run before the try block, so an empty or non-numeric selection throws
            // out of the handler instead of reaching the log-and-alert path.
            int _UseType =int.Parse(UseType.SelectedValue);
            string _KeyTable = KeyTable.SelectedValue;
            // These four values are not server controls but fields read by name from the posted
            // form, so the names here must match the field names emitted by the page markup.
            string _ShowColum = xytools.form_get("ShowColum");
            string _InputColum = xytools.form_get("InputColum");
            string _IsDomain = IsDomain.Text;
            string _IsIpList = IsIpList.Text;
            string _StaticWhere = StaticWhere.Text;
            decimal _RequestMode =decimal.Parse(RequestMode.SelectedValue);
            string _NoRepeatColumList =xytools.form_get("NoRepeatColumList");
            string _NoDataCoumList = xytools.form_get("NoDataCoumList");
            int _ReturnData = int.Parse(ReturnData.SelectedValue);
            int _AdminId = CurrentAdminUser.adm_ID;
            DateTime _AddTime = DateTime.Now;
            DateTime _UpTime = DateTime.Now;
            //====获取信息结束===========//
            //====验证开始===========//
            int isIError = 0;
            // Only an empty name blocks the save; every other field, including a KeyTable of "0",
            // is stored as given.
            if (_Name == string.Empty)
            {
                xytools.web_alert("api名称未填写");
                isIError = -1;
            }
            //====验证结束===========//
            if (isIError == 0)
            {
                //数据赋值开始
                try
                {
                    MelnoLia.Data.Model.dorbefen_API _modle = new MelnoLia.Data.Model.dorbefen_API();
                    _modle.AddTime = new DateTime?(System.DateTime.Now);
                    _modle.AdminId = _AdminId;
                    _modle.CallInt = new decimal?(CallInt);
                    _modle.Con = _Con;
                    _modle.EnName = _EnName;
                    _modle.InputColum = _InputColum;
                    _modle.IsDomain = _IsDomain;
                    _modle.IsIpList = _IsIpList;
                    _modle.KeyTable = _KeyTable;
                    _modle.Name = _Name;
                    _modle.NoDataCoumList = _NoDataCoumList;
                    _modle.NoRepeatColumList = _NoRepeatColumList;
                    _modle.RequestMode = new decimal?(_RequestMode);
                    _modle.ReturnData = _ReturnData;
                    _modle.ShowColum = _ShowColum;
                    _modle.StaticWhere = _StaticWhere;
                    _modle.UseType = _UseType;

                    //====赋值结束======//
                    MelnoLia.Basic.BLL.dorbefen_API _dorbefen_API = new MelnoLia.Basic.BLL.dorbefen_API();
                    // Add's return value is not checked, so the success alert follows whenever Add
                    // does not throw.
                    _dorbefen_API.Add(_modle);
                    xytools.web_alert_new_url("创建成功!", "DataList.aspx");
                }
                    //数据赋值结束
                catch (Exception ex)
                {
                    EasyLog.WriteLog(ex);
                    xytools.web_alert("创建出现问题,请查看log文件夹日志");
                }
            }
        }

        protected void quxiao_Click(object sender, EventArgs e)
        {
            Response.Redirect("DataList.aspx");
        }
    }
}
