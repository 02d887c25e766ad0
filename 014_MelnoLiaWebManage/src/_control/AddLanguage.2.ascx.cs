/*
 * User control that edits per-language copies of record fields. InitLoad, run after ListFieldItem
 * and FromLanguage are set, renders one table row per item into sbItem with numbered _ele_value_
 * and _ele_name_ inputs, and sets ItemCount. On post, PostActionSave reads the same numbered
 * inputs with sel_language and t_from_table. For each filled pair it updates the matching
 * dorbefen_Language row or adds a new one. FiledId must be set before saving, and both methods
 * number from 1.
 */
using System;
using System.Data;
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using System.Collections.Generic;
using System.Text;
using MelnoLia.Data.Build;
using MelnoLia.Data.Model;
using MelnoLia.BLL.DataCenter;

namespace MelnoLia.Web.Manage._control
{
    public class AddLanguage : System.Web.UI.UserControl
    {
        MelnoLia.Basic.BLL.dorbefen_Language Blang = new MelnoLia.Basic.BLL.dorbefen_Language();

        //语言文件存储位置
        public string FromTable;
        //文件ID
        public string FiledId;

        //处理语言包后返回字符
        public string str_language = string.Empty;
        //列表存储个数
        public string ItemCount = string.Empty;

        //从那个语言端发起
        public int FromLanguage = 1;
        /// <summary>
        /// One editable field. FielddName goes into the hidden _ele_name_ input and comes back as
        /// FieldName on save, FieldValue fills the editor, and ItemType picks a text box or a
        /// textarea.
        /// </summary>
        public class FieldItem
        {
            public FieldItem(string _fieldname, string _fieldNameWeb, string _fieldValue, int _itemtype, string _itemstyle)
            {
                FielddName = _fieldname;
                FieldNameWeb = _fieldNameWeb;
                FieldValue = _fieldValue;
                ItemType = _itemtype;
                ItemStyle = _itemstyle;
            }
            //文件表中Hidden值
            public string FielddName;
            //显示名称
            public string FieldNameWeb;
            //要修改的文本值
            public string FieldValue;
            //编辑框类型1为text,2为textarea
            public int ItemType;
            //编辑框Style
            public string ItemStyle;
        }
        /// <summary>
        /// ItemType values of FieldItem.
        /// </summary>
        public static class FieldType
        {
            public const int TextBox = 1;
            public const int EditControl = 2;
        }
        //自定义Item列表
        public List<FieldItem> ListFieldItem = new List<FieldItem>();

        /// <summary>
        /// Accumulates the rendered rows. InitLoad appends without clearing, so calling it twice
        /// doubles the rows.
        /// </summary>
        public StringBuilder sbItem = new StringBuilder();

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 添加语言
        /// </summary>
        /// <returns>true为成功</returns>
        public bool PostActionSave()
        {
            bool flag = false;
            // This local int hides the string ItemCount field. A missing or non-numeric
            // hidItemCount gives 0, and nothing is saved.
            int ItemCount = xytools.StringToInt(xytools.form_get("hidItemCount"), 0);
            if (ItemCount == 0)
            {
                return flag;
            }

            string hid_language = xytools.form_get("sel_language");
            string t_fromtable = xytools.form_get("t_from_table");
            string t_fromid = FiledId;
            // Language, source table and record id are all required. FiledId comes from the field
            // set on the control, not from the form.
            if (hid_language == "" || t_fromtable == "" || t_fromid == "")
            {
                return flag;
            }


            // The upper bound is exclusive, matching InitLoad's ItemCount, which ends one past the
            // last index: two items give 3, and indices 1 and 2 are read.
            for (int i = 1; i < ItemCount; i++)
            {
                string strvalue = xytools.form_get("_ele_value_" + i);
                string name = xytools.form_get("_ele_name_" + i);

                // A blank value is skipped rather than saved, so emptying a box leaves any stored
                // translation unchanged.
                if (name == "" || strvalue == "")
                {
                    continue;
                }

                MelnoLia.Data.Model.dorbefen_Language model = new MelnoLia.Data.Model.dorbefen_Language();

                // Finds an existing entry by table, field name, record id and language. Quotes in
                // the text values are doubled for the SQL literals, and an unparsable language
                // falls back to ZhCN.
                DataSet ds = Blang.GetList(string.Format("FromTable='{0}' and FieldName='{1}' and FieldId={2} and LanguageType={3}", (t_fromtable ?? string.Empty).Replace("'", "''"), (name ?? string.Empty).Replace("'", "''"), xytools.StringToInt(t_fromid, 0), xytools.StringToInt(hid_language, (int)PubConstant.LanguageType.ZhCN)));
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row is updated; its value and time are replaced and
                    // its key fields stay.
                    int did = int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
                    model = Blang.GetModel(did);
                    model.FieldValue = strvalue;
                    model.AddTime = DateTime.Now;
                    try
                    {
                        Blang.Update(model);
                        // flag turns true on the first successful save and stays true even if
                        // later items fail, so true means at least one item was written.
                        flag = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // A new entry is keyed with the same table, field name, record id and language
                    // that the lookup searched for.
                    model.FieldId = int.Parse(t_fromid);
                    model.FieldName = name;
                    model.FieldValue = strvalue;
                    model.FromTable = t_fromtable;
                    model.LanguageType = (xytools.StringToInt(hid_language, (int)PubConstant.LanguageType.ZhCN));
                    model.AddTime = DateTime.Now;
                    try
                    {
                        Blang.Add(model);
                        flag = true;
                    }
                    catch
                    {
                    }
                }

            }
            return flag;
        }
        //初始化语言文件item入口
        public void InitLoad()
        {
            // Sets the display label for the source language. Values outside the five known types
            // get the generic other-language label.
            switch (FromLanguage)
            {
                case (int)PubConstant.LanguageType.ZhCN:
                    str_language = "简体中文";
                    break;
                case (int)PubConstant.LanguageType.ZhTW:
                    str_language = "繁体中文";
                    break;
                case (int)PubConstant.LanguageType.English:
                    str_language = "英文";
                    break;
                case (int)PubConstant.LanguageType.Japan:
                    str_language = "日本";
                    break;
                case (int)PubConstant.LanguageType.Korea:
                    str_language = "韩国";
                    break;
                default:
                    str_language = "其他语言";
                    break;
            }

            string domTr = "<tr><td><div align=\"right\">{0}</div></td><td>{1}{2}</td></tr>";
            string domItemHid = @"<input type=""hidden"" id=""{0}"" name=""{0}"" value=""{1}"" />";
            string domItem = @"<input type=""text"" id=""{0}"" name=""{0}"" style=""{1}"" value=""{2}"" />";
            string domItemArea = @"<textarea name=""{0}"" id=""{0}"" cols=""80"" rows=""20"" style=""{1}"" >{2}</textarea>";
            int i = 1;
            foreach (var item in ListFieldItem)
            {
                string ItemName = "_ele_value_" + i;
                string ItemNameHid = "_ele_name_" + i;
                string domItemTemp = string.Empty;

                // The hidden input carries the field name back, so PostActionSave knows which
                // field each value belongs to. Both the name and the value are HTML-encoded.
                string domItemHid_Temp = string.Format(domItemHid, ItemNameHid, System.Web.HttpUtility.HtmlEncode(item.FielddName));
                // Only ItemType 1 gives a single-line box; 2 and any other value fall to the
                // textarea.
                if (item.ItemType == 1)
                {
                    domItemTemp = string.Format(domItem, ItemName, item.ItemStyle, System.Web.HttpUtility.HtmlEncode(item.FieldValue));
                }
                else
				{
                    domItemTemp = string.Format(domItemArea, ItemName, item.ItemStyle, System.Web.HttpUtility.HtmlEncode(item.FieldValue));
                }
                sbItem.Append(string.Format(domTr, item.FieldNameWeb, domItemTemp, domItemHid_Temp));
                i = i + 1;
            }

            // Example: two items leave i at 3, so ItemCount is "3", one more than the number of
            // rows.
            ItemCount = (i).ToString();

        }

    }//class
}//namesapce
