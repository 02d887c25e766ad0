/*
 * A user control that renders an editable form for a content item's custom fields and saves the
 * posted values back. A caller fills ListFieldItem and FileId, then calls InitLoad, which writes
 * strHtml: one table row per field, numbered from 1. Fields of ItemType 1 also get hidden
 * ValueId_n and ItemId_n inputs. A hidden hidContentCount holds the last index plus one.
 * PostActionSave reads those same numbered names back on postback, so the names used in both
 * methods must stay in step.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using MelnoLia.Utility;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage._control
{
    /// <summary>
    /// Callers set the public fields before calling InitLoad or PostActionSave; the control's own
    /// Page_Load does nothing.
    /// </summary>
    public class AddContent : System.Web.UI.UserControl
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        public int TypeId = 0;
        /// <summary>
        /// 文档ID
        /// </summary>
        public int FileId = 0;
        /// <summary>
        /// 遍历数量
        /// </summary>
        public int ItemCount = 0;
        /// <summary>
        /// 显示html
        /// </summary>
        public string strHtml = string.Empty;
        /// <summary>
        /// BLL_值
        /// </summary>
        BLL.dorbefen_ContentValue bll_contentvalue = new BLL.dorbefen_ContentValue();
        /// <summary>
        /// 当前分类字段
        /// </summary>
        public dorbefen_ContentType ContentType = new dorbefen_ContentType();
        /// <summary>
        /// 当前选题列表
        /// </summary>
        public List<dorbefen_ContentItem> ContentItemList = new List<dorbefen_ContentItem>();
        /// <summary>
        /// 当前字段列表
        /// </summary>
        public List<FieldItem> ListFieldItem = new List<FieldItem>();

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 提交保存
        /// </summary>
        public void PostActionSave() {
            // The count is the last field index plus one, so three fields give 4. A missing or
            // non-numeric value gives 0, and nothing is saved.
            ItemCount = xytools.StringToInt(xytools.form_get("hidContentCount"), 0);
            if (ItemCount == 0)
            {
                return;
            }
            else {
                // Starts at 1 and stops before ItemCount to match InitLoad's numbering. With
                // ItemCount 4 it visits indexes 1, 2 and 3.
                for (int i = 1; i < ItemCount; i++)
                {
                    int ValueId = xytools.StringToInt(xytools.form_get("ValueId_" + i.ToString()), 0);
                    int ItemId = xytools.StringToInt(xytools.form_get("ItemId_" + i.ToString()), 0);
                    // The value is chosen in rising priority. Hcon_n comes first, then upFid_n if
                    // that is non-empty, then t_con_n whenever its key is reported present, even
                    // with an empty value.
                    string szValue = xytools.form_get("Hcon_" + i.ToString());
                    string szBuffer_Value = xytools.form_get("upFid_" + i.ToString());
                    string szForm_Key = "t_con_" + i.ToString();
                    string szForm_Val = xytools.form_get(szForm_Key);
                    bool BoolForm_Check = xytools.form_existNoData(new string[] { szForm_Key });
                    // Request.Params merges the query string, form, cookies and server variables,
                    // so the key appearing in any of them sets the flag.
                    if (System.Web.HttpContext.Current.Request.Params[szForm_Key]!=null)
                    {
                        BoolForm_Check = true;
                    }
                    // Only ItemType 1 fields emit ItemId_n, so other fields parse to 0 and are
                    // skipped.
                    if (ItemId == 0)
                    {
                        continue;
                    }
                    if (szBuffer_Value != string.Empty)
                    {
                        szValue = szBuffer_Value;
                    }
                    if (BoolForm_Check)
                    {
                        szValue = szForm_Val;
                    }

                    dorbefen_ContentValue ContentValue = new dorbefen_ContentValue();
                    // A nonzero ValueId updates the stored value without touching AddTime.
                    // Otherwise a new value row is added, stamped with the current time. Both
                    // paths link the value to FileId and use Uid 1.
                    if (ValueId != 0)
                    {
                        ContentValue.ValueId = ValueId;
                        ContentValue.ItemId = ItemId;
                        ContentValue.ContentId = FileId;
                        ContentValue.ValueDate = szValue;
                        ContentValue.Uid = 1;
                        bll_contentvalue.Update(ContentValue);
                    }
                    else
                    {
                        ContentValue.Uid = 1;
                        ContentValue.ItemId = ItemId;
                        ContentValue.ContentId = FileId;
                        ContentValue.ValueDate = szValue;
                        ContentValue.AddTime = DateTime.Now;
                        bll_contentvalue.Add(ContentValue);
                    }
                }

            }

        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitLoad()
        {
            // {0} is the field index, {1} the ItemStyle and {2} the stored value. The script
            // templates are followed by an Ele_n div and a hidden Hcon_n input, which
            // PostActionSave reads first.
            StringBuilder sb_con = new StringBuilder();
            string strTable = "<table width=\"98%\" border=\"0\" align=\"center\" cellspacing=\"1\" class=\"table_hs\">{0}</table>";
            string strItem = "<tr><td width=\"17%\"><div align=\"right\">{0}</div></td><td width=\"83%\">{1}{2}</td></tr>";
            string strCon = "<input type=\"hidden\" id=\"{0}\" name=\"{0}\" value=\"{1}\" />";
            string strJs1 = "<script>Generator('{1}','{0}');</script><div id='Ele_{0}' name='Ele_{0}'></div><input type='hidden' name='Hcon_{0}' id='Hcon_{0}'>";
            string strJs2 = "<script>Generator('{1}','{0}','{2}');</script><div id='Ele_{0}' name='Ele_{0}'></div><input type='hidden' name='Hcon_{0}' id='Hcon_{0}'>";
            int item_i = 1;
            foreach (FieldItem field in ListFieldItem)
            {
                string szItemIndex = item_i.ToString();
                string szItemName = "_ele_name_" + item_i;
                string szJs = string.Empty;
                // Every field gets the hidden _ele_name_n input carrying its attribute-encoded
                // name, whatever its ItemType.
                string szCon = String.Format(strCon, szItemName, HttpUtility.HtmlAttributeEncode(field.FielddName));
                if (field.ItemType == 1)
                {
                    if (!string.IsNullOrEmpty(field.FieldValue))
                    {
                        // Style and value go inside single-quoted script strings, so they are
                        // JavaScript-encoded. The IDs go into attribute values, so they are
                        // attribute-encoded.
                        szJs = String.Format(strJs2, szItemIndex, HttpUtility.JavaScriptStringEncode(field.ItemStyle), HttpUtility.JavaScriptStringEncode(field.FieldValue));
                        szJs += String.Format(strCon, "ValueId_" + item_i, HttpUtility.HtmlAttributeEncode(field.ValueId));
                        szJs += String.Format(strCon, "ItemId_" + item_i, HttpUtility.HtmlAttributeEncode(field.ItemId));
                    }
                    else
                    {
                        // strJs1 has no {2} placeholder, so the empty FieldValue argument is
                        // ignored.
                        szJs = String.Format(strJs1, szItemIndex, HttpUtility.JavaScriptStringEncode(field.ItemStyle), HttpUtility.JavaScriptStringEncode(field.FieldValue));
                        szJs += String.Format(strCon, "ValueId_" + item_i, HttpUtility.HtmlAttributeEncode(field.ValueId));
                        szJs += String.Format(strCon, "ItemId_" + item_i, HttpUtility.HtmlAttributeEncode(field.ItemId));
                    }
                }
                sb_con.Append(String.Format(strItem, field.FieldNameWeb, szJs, szCon));
                item_i++;
            }

            // After the loop, item_i is one past the last index. Three fields give 4, and an empty
            // list gives 1, so PostActionSave's loop runs zero times.
            ItemCount = item_i;

            strHtml = String.Format(strTable, sb_con.ToString());
            strHtml += String.Format(strCon, "hidContentCount", ItemCount);
        }
        /// <summary>
        /// 字段对象
        /// </summary>
        public class FieldItem
        {
            /// <summary>
            /// The IDs are kept as strings because they go straight into hidden inputs.
            /// PostActionSave parses them back, and non-numeric text becomes 0.
            /// </summary>
            public string ItemId;
            public string ValueId;
            public string FielddName;
            public string FieldNameWeb;
            public string FieldValue;
            public int ItemType;
            public string ItemStyle;
            public FieldItem(string _fieldname, string _fieldNameWeb, string _fieldValue, int _itemtype, string _itemstyle, string _valueid, string _itemid) {
                this.FielddName = _fieldname;
                this.FieldNameWeb = _fieldNameWeb;
                this.FieldValue = _fieldValue;
                this.ItemType = _itemtype;
                this.ItemStyle = _itemstyle;
                this.ValueId = _valueid;
                this.ItemId = _itemid;
            }
        }

 
    }
}
