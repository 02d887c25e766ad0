/*
 * Builds sample front-end calling code for one API definition. It loads the record by id and picks
 * a jQuery call name from RequestMode. It turns the comma-separated InputColum and ShowColum into
 * text fragments: a JavaScript object literal of request parameters, HTML input or list-header
 * markup, and JavaScript lines that append list items. Public string fields carry these fragments
 * to the markup, and UseType 1 to 5 decides which of five placeholders is visible. The
 * StringBuilders are instance fields, so they are rebuilt for each request and filled only during
 * ShowInfo.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Utility.Data;
using MelnoLia.Basic.BLL;
using System.Text;
namespace MelnoLia.Web.Manage.API
{
    public partial class DataViewCode : System.Web.UI.Page
    {

        /// <summary>
        /// These public strings are read by the page markup, so they must be set before rendering;
        /// they stay empty when no id is given.
        /// </summary>
        public string strid = string.Empty;
        public string inputcolum = string.Empty;
        public string showcolum = string.Empty;
        public string ajaxstr = string.Empty;
        public string dataparm = string.Empty;
        public string showcolu_title_html = string.Empty;
        public string showcolum_html = string.Empty;
        StringBuilder _dataparm = new StringBuilder();
        StringBuilder _showcolum_html = new StringBuilder();
        StringBuilder _showcolu_title_html = new StringBuilder();


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];
                    int Id = System.Convert.ToInt32(strid);
                    ShowInfo(Id);
                }
            }
        }

        /// <summary>
        ///显示数据
        /// </summary>
        /// <param name="id"></param>
        protected void ShowInfo(int id)
        {
            //useType =1 列表 2 单条

            int Getmethod_Get = 1;
            // All five placeholders are hidden first, so a UseType outside 1 to 5 shows none of
            // them.
            sel_list.Visible = false;
            sel_info.Visible = false;
            tj_add.Visible = false;
            tj_edit.Visible = false;
            tj_del.Visible = false;
            MelnoLia.Data.Model.dorbefen_API model = new MelnoLia.Data.Model.dorbefen_API();
            model = new MelnoLia.Basic.BLL.dorbefen_API().GetModel(id);
            int useType = SafeConvert.ToInt(model.UseType);
            this.inputcolum = model.InputColum;
            this.showcolum = model.ShowColum;

            // A RequestMode of 1 selects "getJSON"; any other value, including null, selects
            // "post".
            if (model.RequestMode == new decimal?(Getmethod_Get))
            {
                this.ajaxstr = "getJSON";
            }
            else
            {
                this.ajaxstr = "post";
            }

            //增删改的数据参数
            if (!string.IsNullOrEmpty(inputcolum))
            {
                // Example: InputColum "title,body" gives
                // {title:$("#title").val(),body:$("#body").val()} once the trailing comma is
                // trimmed and the closing brace is added.
                _dataparm.Append("{");
                string[] array = this.inputcolum.Split(new char[]
                        {
                            char.Parse(",")
                        });
                int IsArr = 0;
                if (array != null && array.Length > 0)
                {
                    foreach (string item in this.inputcolum.Split(new char[]
                    {
                        char.Parse(",")
                    }))
                    {
                        _dataparm.AppendFormat("{0}:$(\"#{0}\").val(),", item);
                        // For UseType 3 and 4, each input column also gets a text box whose id
                        // equals the column name, so the $("#column") selectors in the parameter
                        // object find it.
                        if (useType == 3 || useType == 4)
                        {
                            _showcolu_title_html.AppendFormat("<input type=\"text\" id=\"{0}\" name=\"{0}\"  value=\"\" />", item).AppendLine();
                        }
                        IsArr = 1;
                    }
                }
                if (!(IsArr == 1))
                {
                    _dataparm.AppendFormat("{0}:$(\"#{0}\").val(),", this.inputcolum);
                    _showcolu_title_html.AppendFormat("<input type=\"text\" id=\"{0}\" name=\"{0}\"  value=\"\" />", this.inputcolum).AppendLine();
                }
                //增删改的数据参数
                this.dataparm = _dataparm.ToString().TrimEnd(new char[]
				{
					',' 
				}) + "}";

                // The same builder is reused below: for UseType 1 the column headers are appended
                // after these inputs, and showcolu_title_html is then read again from the builder.
                this.showcolu_title_html = _showcolu_title_html.ToString();
            }
            //==="列表页"的html标签开始===
            if (!string.IsNullOrEmpty(showcolum))
            {


                string[] array2 = this.showcolum.Split(new char[]
						{
							char.Parse(",")
						});
                if (array2 != null && array2.Length > 0)
                {
                    foreach (string item2 in this.showcolum.Split(new char[]
					{
						char.Parse(",")
					}))
                    {
                        // For UseType 1, each column yields a line appending its value, e.g. ii +=
                        // "<li>"+c.title+"</li>"; plus a header item. For UseType 2, the value is
                        // prefixed with the column name, e.g. ii += "<li>title
                        // :"+c.title+"</li>";.
                        if (useType == 1)
                        {
                            this._showcolum_html.AppendFormat("                        ii += \"<li>\"+c.{0}+\"</li>\";", item2).AppendLine();
                            _showcolu_title_html.AppendFormat("<li>{0}</li>", item2).AppendLine();
                        }
                        if (useType == 2)
                        {
                            this._showcolum_html.AppendFormat("                        ii += \"<li>{0} :\"+c.{0}+\"</li>\";", item2).AppendLine();
                        }
                    }

                }
                this.showcolum_html = _showcolum_html.ToString();
                showcolu_title_html = _showcolu_title_html.ToString();
            }
            else
            {
                // With no output columns, the JavaScript fragment only appends a message, and list
                // and single views get one empty header item.
                this.showcolum_html = "ii+=\"没有选择输出的列\"";
                if (useType == 1 || useType == 2)
                {
                    this.showcolu_title_html = "<li></li>";
                }
            }
            //===HTML代码结束===
            switch (useType)
            {
                case 1:
                    this.sel_list.Visible = true;
                    this.sel_info.Visible = false;
                    this.tj_add.Visible = false;
                    this.tj_edit.Visible = false;
                    this.tj_del.Visible = false;

                    break;
                case 2:
                    this.sel_list.Visible = false;
                    this.sel_info.Visible = true;
                    this.tj_add.Visible = false;
                    this.tj_edit.Visible = false;
                    this.tj_del.Visible = false;

                    // For a single-record view, the parameter object built above is discarded and
                    // replaced by InputColum mapped to the script variable id; InputColum "Id"
                    // gives {Id:id}, and a list such as "a,b" is used whole, giving {a,b:id}.
                    this._dataparm = new StringBuilder();
                    this._dataparm.Append("{");
                    _dataparm.AppendFormat("{0}:id", this.inputcolum);
                    _dataparm.Append("}");
                    this.dataparm = _dataparm.ToString();

                    break;
                case 3:
                    this.sel_list.Visible = false;
                    this.sel_info.Visible = false;
                    this.tj_add.Visible = true;
                    this.tj_edit.Visible = false;
                    this.tj_del.Visible = false;
                    break;
                case 4:
                    this.sel_list.Visible = false;
                    this.sel_info.Visible = false;
                    this.tj_add.Visible = false;
                    this.tj_edit.Visible = true;
                    this.tj_del.Visible = false;
                    break;
                case 5:
                    this.sel_list.Visible = false;
                    this.sel_info.Visible = false;
                    this.tj_add.Visible = false;
                    this.tj_edit.Visible = false;
                    this.tj_del.Visible = true;
                    //获取单个数据

                    this._dataparm = new StringBuilder();
                    this._dataparm.Append("{");
                    _dataparm.AppendFormat("{0}:id", this.inputcolum);
                    _dataparm.Append("}");
                    this.dataparm = _dataparm.ToString();
                    break;

            }
        }
    }
}
