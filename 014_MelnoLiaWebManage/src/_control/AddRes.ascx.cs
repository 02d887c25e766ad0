/*
 * An attachment editor control. InitLoad turns ListItem, a list of rows each holding FieldItem
 * entries, into HTML in sbItem, one table per row, with every input name ending in the row's
 * one-based index, e.g. res_title_2. PostActionSave reads the same indexed names back for N from 1
 * to hidResItemCount, uploads each file, and then updates the attachment whose id came in
 * res_rowid_N or adds a new one. The host must set FiledId before saving, because it becomes
 * res_Key_Id.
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
using System.IO;
using MelnoLia.CMS;
using System.Collections.Generic;
using System.Text;

namespace MelnoLia.Web.Manage._control
{
    public partial class AddRes : System.Web.UI.UserControl
    {
        #region 附件
        /// <summary>
        /// 存储附件
        /// </summary>
        public string FromTable;
        /// <summary>
        /// Id of the owning record, stored as res_Key_Id. When it is empty, PostActionSave saves
        /// nothing.
        /// </summary>
        public string FiledId;
        public int ItemCount = 0;
        /// <summary>
        /// InitLoad only appends to this, so calling it twice duplicates the markup.
        /// </summary>
        public StringBuilder sbItem = new StringBuilder();
        /// <summary>
        /// Each inner list is one attachment row. Its position in the outer list sets the row index
        /// used in the input names.
        /// </summary>
        public List<List<FieldItem>> ListItem = new List<List<FieldItem>>();
        public class FieldItem
        {
            public string FielddName;
            public string FieldNameWeb;
            public string FieldValue;
            /// <summary>
            /// Chooses the control InitLoad renders: 1 title input, 2 textarea with editor, 3 file
            /// input, 4 plain textarea, 5 styled file picker with a link to the current file, 6 row
            /// id shown as text plus a hidden field.
            /// </summary>
            public int ItemType;
            public string ItemStyle;
            public FieldItem(string _fieldname, string _fieldNameWeb, string _fieldValue, int _itemtype,string _itemstyle)
            {
                FielddName = _fieldname;
                FieldNameWeb = _fieldNameWeb;
                FieldValue = _fieldValue;
                ItemType = _itemtype;
                ItemStyle = _itemstyle;
            }
        }
        private BLL.dorbefen_Res Bres = new BLL.dorbefen_Res();//资源文件BLL
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected override void OnInit(EventArgs e)
        {
        }


        #endregion

        /// <summary>
        /// Returns true if at least one add or update succeeded. It returns false when the count is
        /// 0, when the table name or FiledId is empty, or when every row was skipped or failed.
        /// </summary>
        public bool PostActionSave() {
            bool ok = false;
            // A missing or non-numeric count becomes 0 through StringToInt's default, which ends
            // the save at once.
            int count = xytools.StringToInt(xytools.form_get("hidResItemCount"), 0);
            if (count == 0)//不存在附件
                return ok;
            string res_from_table = xytools.form_get("res_from_table");
            string res_FiledId = FiledId;
            if (res_from_table == "" || res_FiledId == "")
            {
                return ok;
            }
            // Runs from 1 to count inclusive to match the one-based names written by InitLoad.
            for (int i = 1; i <= count; i++)
            {
                string title = xytools.form_get("res_title_" + i);
                string con = xytools.form_get("res_con_" + i);
                string file = WebUpLoad.PostActionUpLoad("res_file_" + i, "Res");
                string sort_id = xytools.form_get("res_rowid_" + i);
                // A row with neither a new file nor an existing id is skipped, e.g. a row added on
                // the page but left empty.
                if (file == "" && string.IsNullOrEmpty(sort_id)) { continue; }//没有附件名称，不存入数据库

                Model.dorbefen_Res item_res = new Model.dorbefen_Res();
                // Finds the existing attachment by table, owner id and row id. Quotes are doubled
                // in the two string values, while FiledId is inserted without quotes.
                DataSet ds_item = Bres.GetList(string.Format("res_Key_Table='{0}' and res_Key_Id={1} and res_ID='{2}'", (res_from_table ?? "").Replace("'", "''"), res_FiledId, (sort_id ?? "").Replace("'", "''")));
                if (ds_item != null && ds_item.Tables[0].Rows.Count > 0)
                {
                    // The full model is reloaded by res_ID, then title, content and keys are
                    // overwritten. The stored URL and file name change only when a new file was
                    // uploaded.
                    item_res = Bres.GetModel(int.Parse(ds_item.Tables[0].Rows[0]["res_ID"].ToString()));
                    item_res.res_Title = title;
                    item_res.res_Con = con;
                    item_res.res_Key_Id = xytools.StringToInt(FiledId, 0);
                    item_res.res_Key_Table = res_from_table;
                    if (!string.IsNullOrEmpty(file))
                    {
                        item_res.res_Url = file;
                        item_res.res_FileName = Path.GetFileName(file);
                    }
                    try
                    {
                        // Exceptions are swallowed so one failing row does not stop the rest. ok
                        // keeps any success from earlier rows.
                        Bres.Update(item_res);
                        ok = true;
                    }
                    catch { }
                }
                else
                {
                    // A new attachment needs an uploaded file, unlike an update, where title or
                    // content alone can change.
                    if (file == "") { continue; }//没有附件名称，不存入数据库
                    item_res.res_Title = title;
                    item_res.res_Con = con;
                    item_res.res_Url = file;
                    item_res.res_FileName = Path.GetFileName(file);
                    // The add time is set only on insert, and updates keep the original time.
                    item_res.res_AddTime = DateTime.Now;
                    item_res.res_Key_Id = xytools.StringToInt(FiledId, 0);
                    item_res.res_Key_Table = res_from_table;
                    try
                    {
                        Bres.Add(item_res);
                        ok = true;
                    }
                    catch { }
                }//if ds_item
            }
            return ok;
        }

        public void InitLoad() {
            sbItem.Append("<style>");
            sbItem.Append(".file-box{ position:relative;width:340px}");
            sbItem.Append(".txt{ height:22px; border:1px solid #cdcdcd; width:180px;}");
            sbItem.Append(".btn{ background-color:#FFF; border:1px solid #CDCDCD;height:24px; width:70px;}");
            sbItem.Append(".file{ position:absolute; top:0; right:80px; height:24px; filter:alpha(opacity:0);opacity: 0;width:260px }");
            sbItem.Append("</style>");
            // Table wraps one row's fields. fid_text is one label-and-control line that ends with
            // the hidden field carrying the database field name.
            string Table = "<table width=\"98%\" border=\"0\" align=\"center\" cellspacing=\"1\" class=\"table_hs\">{0}</table>";
           
            string fid_text = "<tr><td><div align=\"right\">{0}</div></td><td>{1}{2}</td></tr>";
            string fid_hidden = "<input type=\"hidden\" id=\"{0}\" name=\"{0}\" value=\"{1}\" />";
            string fid_input = "<input type=\"text\" id=\"{0}\" name=\"{0}\" style=\"{1}\" value=\"{2}\" />";
            // The control name is also used in the script's variable name, e.g. res_con_1 gives
            // oFCKeditorres_con_1, so each row's FCKeditor instance has its own variable.
            string fid_textArea = "<textarea name=\"{0}\" id=\"{0}\" cols=\"80\" rows=\"10\" style=\"{1}\" >{2}</textarea>" +"<script>" + 
                "var oFCKeditor{0}= new FCKeditor('{0}') ; " +
                "oFCKeditor{0}.BasePath =\"../fckeditor/\" ; " +
                "oFCKeditor{0}.ToolbarSet =\"Basic\" ; " +
                "oFCKeditor{0}.Width = \"100%\" ;"+
                "oFCKeditor{0}.Height =\"180\" ; " +
                "oFCKeditor{0}.ReplaceTextarea() ;"+
                "</script>";
            string fid_file = "<input type=\"file\" name=\"{0}\" id=\"{0}\" style=\"{1}\" />";
            string fid_text2 = "<textarea name=\"{0}\" id=\"{0}\" cols=\"80\" rows=\"10\" style=\"{1}\" >{2}</textarea>";
            string fid_file_par=string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<div class=\"file-box\">" );
            sb.AppendLine("<input type='text' name='textfield_{0}' id='textfield_{0}' class='txt' />");
            sb.AppendLine("<input type='button' class='btn' value='浏览...' />");
            sb.AppendLine("<input type=\"file\" name=\"{0}\" id=\"{0}\" class=\"file\" size=\"28\" onchange=\"document.getElementById('textfield_{0}').value=this.value\" />");
            sb.AppendLine("</div>");
            fid_file_par = sb.ToString();
            string fid_view = "<a href=\"{0}\" target=\"_blank\">{0}</a>";
           
            // One-based row index. It increases once per inner list, matching the numbering
            // PostActionSave reads.
            int step = 1;
            sbItem.Append("<div id=\"tb_vitem\">");
            foreach (List<FieldItem> i_item in ListItem) {
                StringBuilder sb_item = new StringBuilder();
                foreach (FieldItem item in i_item) {
                    string con = string.Empty;
                    string con_name = string.Empty;
                    string con_id = string.Empty;
                    string con_html = string.Empty;
                    string file_value = string.Empty;
                    bool IsOk = true;
                    switch (item.ItemType)
                    {
                        case 1:
                            con_name = "res_title_" + step;
                            con_id = "res_title_hid_" + step;
                            // The title value is HTML-encoded before it goes into the value
                            // attribute, so quotes in a title keep the attribute intact.
                            con_html = string.Format(fid_input, con_name,item.ItemStyle, HttpUtility.HtmlEncode(item.FieldValue));
                            break;
                        case 2:
                            con_name = "res_con_" + step;
                            con_id = "res_con_hid_" + step;
                            con_html = string.Format(fid_textArea, con_name, item.ItemStyle,item.FieldValue);
                            break;
                        case 3:
                            con_name = "res_file_" + step;
                            con_id = "res_file_hid_" + step;
                            con_html = string.Format(fid_file,con_name,item.ItemStyle, item.FieldValue);
                            break;
                        case 4:
                            // Types 2 and 4 share the res_con_ prefix, so either control supplies
                            // the content on save.
                            con_name = "res_con_" + step;
                            con_id = "res_con_hid_" + step;
                            con_html = string.Format(fid_text2, con_name, item.ItemStyle ,item.FieldValue);
                            break;
                        case 5:
                            con_name = "res_file_" + step;
                            con_id = "res_file_hid_" + step;
                            con_html = string.Format(fid_file_par, con_name,item.ItemStyle ,item.FieldValue);
                            // When the row already has a file, a link to it is shown after the
                            // picker.
                            if (!string.IsNullOrEmpty(item.FieldValue))
                            {
                                con_html += string.Format(fid_view, item.FieldValue);
                            }
                            break;
                        case 6:
                            con_name = "res_rowid_" + step;
                            con_id = "res_rowid_hid_" + step;
                            // Posting the row id in res_rowid_N is what makes PostActionSave
                            // update instead of insert. For a row without an id, IsOk turns false
                            // and the whole line is left out.
                            if (!string.IsNullOrEmpty(item.FieldValue)) {
                                con_html += string.Format("<span>{0}</span>",item.FieldValue);
                                con_html += string.Format(fid_hidden, con_name,item.FieldValue);
                            }
                            else
                            {
                                IsOk = false;
                            }
                            break;
                    }

                    // Every rendered line carries a hidden field named con_id whose value is the
                    // database field name.
                    file_value = string.Format(fid_hidden, con_id, item.FielddName);
                    if (IsOk)
                    {
                        con = string.Format(fid_text, item.FieldNameWeb, con_html, file_value);
                        sb_item.Append(con);
                    }
                }
                string tb = string.Format(Table, sb_item.ToString());
                sbItem.Append(tb);
                step++;
            }//EndFor
            // Counts all inner lists, including rows whose fields were all left out.
            ItemCount = ListItem.Count;
            sbItem.Append("</div>");
            sbItem.Append("<div align=\"center\"><br />");
            // The add and remove buttons call the onAddItem and onRomveItem scripts, which must
            // exist on the host page.
            sbItem.Append("<input name=\"Submit\" type=\"button\" class=\"input_sub\" value=\"+增加\" onClick=\"onAddItem();\"/>");
            sbItem.Append("<input name=\"submjian\" type=\"button\"  class=\"input_sub\" value=\"-减少\" onClick=\"onRomveItem();\" />");
            sbItem.Append("</div>");
        }

    }
}
