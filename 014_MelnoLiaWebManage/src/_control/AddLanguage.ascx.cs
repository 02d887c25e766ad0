/*
 * Renders extra per-language input rows for a record's fields and saves them to the language
 * table. The host fills ListFieldItem and sets FromLanguage, then calls InitLoad, which writes one
 * HTML table row per item into sbItem and records the count in ItemCount. On submit,
 * PostActionSave reads the numbered value and name fields back. For each pair it updates the row
 * matching table, field name, record id and language, or inserts one if none exists. The table and
 * language come from the posted form rather than from FromTable or FromLanguage, so saving only
 * needs FiledId set.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using System.Collections.Generic;
using Utils = MelnoLia.Utility.xytools;

namespace MelnoLia.Web.Manage._control
{
    public partial class AddLanguage : System.Web.UI.UserControl
    {
        public string FromTable;
        /// <summary>
        /// Record id that saved language rows are attached to; it must parse as an integer or
        /// PostActionSave returns false without writing.
        /// </summary>
        public string FiledId;
        dorbefen_Language Blang = new dorbefen_Language();

        public string str_language = string.Empty;
        /// <summary>
        /// One more than the number of rendered items, because numbering starts at 1.
        /// </summary>
        public string ItemCount = string.Empty;

        /// <summary>
        /// 语言标识,用于区别不同语言版本
        /// </summary>
        public int FromLanguage = 1;
        /// <summary>
        /// Must be filled before InitLoad runs; its order sets the numbering of the posted fields.
        /// </summary>
        public List<FieldItem> ListFieldItem = new List<FieldItem>();
        public StringBuilder sbItem = new StringBuilder();

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 保存语言数据,返回数据为bool,true表示成功,否则失败
        /// </summary>
        public bool PostActionSave()
        {
            bool bResult = false;
            // A missing, zero or non-numeric hidItemCount skips everything and the method returns
            // false.
            int ItemCount = Utils.StringToInt(Utils.form_get("hidItemCount"), 0);

            if (ItemCount != 0)
            {
                string sel_language = Utils.form_get("sel_language");
                string t_from_table = Utils.form_get("t_from_table");
                string FieldId = this.FiledId;
                if (sel_language == "" || t_from_table == "" || FieldId == "") { return bResult; }
                int languageTypeValue, fieldIdValue;
                if (!int.TryParse(sel_language, out languageTypeValue) || !int.TryParse(FieldId, out fieldIdValue)) { return bResult; }

                // The bound is exclusive and the posted count is one past the last index: with 3
                // rendered items the count is 4 and i runs 1, 2, 3.
                for (int i = 1; i < ItemCount; i++)
                {
                    string itemValue = Utils.form_get("_ele_value_" + i);
                    string itemName = Utils.form_get("_ele_name_" + i);
                    // An empty value is skipped, so a field submitted blank leaves any stored row
                    // unchanged.
                    if (itemName == "" || itemValue == "") { continue; }

                    MelnoLia.Model.dorbefen_Language xlang = new MelnoLia.Model.dorbefen_Language();
                    // The lookup filter is built as text: quotes in the table and field names are
                    // doubled, and the id and language are the already-parsed integers.
                    DataSet ds = Blang.GetList(string.Format("FromTable='{0}' and FieldName='{1}' and FieldId={2} and LanguageType={3}"
                        , new object[] { t_from_table.Replace("'", "''"), itemName.Replace("'", "''"), fieldIdValue, languageTypeValue }));
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // When several rows match, only the first one's Id is used.
                        xlang = Blang.GetModel(int.Parse(ds.Tables[0].Rows[0]["Id"].ToString()));
                        xlang.FieldValue = itemValue;
                        xlang.AddTime = DateTime.Now;
                        // Write errors are swallowed, so the method returns true if at least one
                        // item was written, not only when all were.
                        try { Blang.Update(xlang); bResult = true; }
                        catch { }
                    }
                    else
                    {
                        xlang.FieldId = int.Parse(FieldId);
                        xlang.FieldName = itemName;
                        xlang.FieldValue = itemValue;
                        xlang.FromTable = t_from_table;
                        // sel_language has already passed int.TryParse, so the default of 1 is
                        // never used here.
                        xlang.LanguageType = Utils.StringToInt(sel_language, 1);
                        xlang.AddTime = DateTime.Now;
                        try { Blang.Add(xlang); bResult = true; }
                        catch { }
                    }
                }
            }
            return bResult;
        }


        public void InitLoad()
        {

            // FromLanguage values 1 to 5 get a named label; any other value falls to the default
            // label.
            switch (FromLanguage)
            {
                case 1:
                    str_language = "简体中文";
                    break;
                case 2:
                    str_language = "繁体中文";
                    break;
                case 3:
                    str_language = "英文";
                    break;
                case 4:
                    str_language = "日本";
                    break;
                case 5:
                    str_language = "韩国";
                    break;
                default:
                    str_language = "其他语言";
                    break;
            }
            // Each row has a right-aligned label cell and a cell holding the editor plus a hidden
            // input with the column name.
            string NodeTemplate = "<tr><td><div align=\"right\">{0}</div></td><td>{1}{2}</td></tr>";
            string contanier = "<input type=\"hidden\" id=\"{0}\" name=\"{0}\" value=\"{1}\" />";
            string contanierItem = "<input type=\"text\" id=\"{0}\" name=\"{0}\" style=\"{1}\" value=\"{2}\" />";
            //textarea
            string contanierItemFiled = "<textarea name=\"{0}\" id=\"{0}\" cols=\"80\" rows=\"20\" style=\"{1}\" >{2}</textarea>";
            contanierItemFiled += "<script>";
            contanierItemFiled += "var oFCKeditor{0}= new FCKeditor('{0}') ; ";
            contanierItemFiled += "oFCKeditor{0}.BasePath =\"../fckeditor/\" ; ";
            contanierItemFiled += "oFCKeditor{0}.ToolbarSet =\"melnolia\" ; ";
            contanierItemFiled += "oFCKeditor{0}.Width = \"100%\" ;";
            contanierItemFiled += "oFCKeditor{0}.Height =\"500\" ; ";
            contanierItemFiled += "oFCKeditor{0}.ReplaceTextarea() ;";
            contanierItemFiled += "</script>";
            int iFor = 1;
            foreach (FieldItem fi in ListFieldItem)
            {
                string itemName = "_ele_value_" + iFor, itemNameContainer = "_ele_name_" + iFor;
                // The hidden name field shares index i with the value field, which is how
                // PostActionSave pairs each value with its column.
                string con = string.Empty, con_容器 = string.Format(contanier, itemNameContainer, fi.FielddName);
                if (fi.ItemType == 1)
                {
                    // The default value is HTML-encoded so quotes or tags in it stay inside the
                    // value attribute.
                    con = string.Format(contanierItem, itemName, fi.ItemStyle, HttpUtility.HtmlEncode(fi.FieldValue));
                }
                else
                {
                    con = string.Format(contanierItemFiled, itemName, fi.ItemStyle, HttpUtility.HtmlEncode(fi.FieldValue));
                }
                this.sbItem.Append(string.Format(NodeTemplate, fi.FieldNameWeb, con, con_容器));
                iFor++;
            }
            // Three items leave iFor at 4, so ItemCount becomes "4".
            ItemCount = iFor.ToString();
        }

        /// <summary>
        /// 控件支持的字段集
        /// </summary>
        public class FieldItem
        {
            /// <summary>
            /// Column name echoed back through the hidden _ele_name_ field and stored as FieldName.
            /// </summary>
            public string FielddName;
            /// <summary>
            /// Label text shown in the row's first cell.
            /// </summary>
            public string FieldNameWeb;
            public string FieldValue;//默认值
            /// <summary>
            /// 1 renders a single-line text input; any other value renders the rich-text editor.
            /// </summary>
            public int ItemType;
            /// <summary>
            /// Inline CSS placed in the input's or textarea's style attribute.
            /// </summary>
            public string ItemStyle;
            public FieldItem(string _fieldname, string _fieldNameWeb, string _fieldValue, int _itemtype, string _itemstyle)
            {
                this.FielddName = _fieldname;
                this.FieldNameWeb = _fieldNameWeb;
                this.FieldValue = _fieldValue;
                this.ItemType = _itemtype;
                this.ItemStyle = _itemstyle;
            }
        }
    }
}
