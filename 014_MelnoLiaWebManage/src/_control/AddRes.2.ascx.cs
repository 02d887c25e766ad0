/*
 * User control that edits a list of resource records (title, content and file) attached to one
 * record of another table. InitLoad turns ListItem, one inner list of FieldItem per resource, into
 * a table per resource. Its inputs are numbered res_title_N, res_con_N, res_file_N and
 * res_rowid_N, with N counting resources from 1, and it sets ItemCount. PostActionSave walks the
 * same numbers, uploads any posted file, and updates the dorbefen_Res row named by res_rowid_N or
 * adds a new one. FiledId links the resources to their parent record and must be set before
 * saving.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using MelnoLia.Data.Build;
using MelnoLia.Data.Model;
using MelnoLia.BLL.DataCenter;


namespace MelnoLia.Web.Manage._control
{
    public class AddRes : System.Web.UI.UserControl
    {
        //资源总个数
        public int ItemCount = 0;
        MelnoLia.Basic.BLL.dorbefen_Res Bres = new MelnoLia.Basic.BLL.dorbefen_Res();

        //语言文件存储位置
        public string FromTable;
        //文件ID
        public string FiledId;

        /// <summary>
        /// One field of one resource. ItemType picks the input kind in InitLoad, FieldValue fills
        /// it, and FielddName goes into a hidden res_*_hid_N input.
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
        /// ItemType values of FieldItem (the PubConstant.ItemType cases of InitLoad).
        /// </summary>
        public static class FieldType
        {
            public const int TexeBox = 1;
            public const int TextArea = 4;
            public const int eUpload = 5;
            public const int eHidden = 6;
        }
        //拼接列表自定义Item明细
        public List<List<FieldItem>> ListItem = new List<List<FieldItem>>();
        //所有资源Dom字符串
        public StringBuilder sbItem = new StringBuilder();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
        }

        /// <summary>
        /// 添加或者修改资源
        /// </summary>
        /// <returns></returns>
        public bool PostActionSave()
        {

            bool flag = false;
            // This local int hides the public ItemCount field. A missing or zero hidResItemCount
            // saves nothing.
            int ItemCount = xytools.StringToInt(xytools.form_get("hidResItemCount"), 0);
            if (ItemCount == 0)
            {
                return flag;
            }

            string t_fromtable = xytools.form_get("res_from_table");
            string t_fromid = FiledId;
            // No language is involved here; only the parent table name from the form and FiledId
            // are required.
            if (t_fromtable == "" || t_fromid == "")
            {
                return flag;
            }

            // The bound is inclusive, matching InitLoad, where ItemCount equals the number of
            // resources: a count of 3 reads indices 1, 2 and 3.
            for (int i = 1; i <= ItemCount; i++)
            {
                string strTitle = xytools.form_get("res_title_" + i);
                string strCon = xytools.form_get("res_con_" + i);
                // The upload helper returns an empty string when no file was sent for this index.
                // A row with neither a new file nor a row id is skipped; an existing row is still
                // updated without a new file.
                string strUrl = WebUpLoad.PostActionUpLoad("res_file_" + i, "Res");
                // InitLoad renders res_rowid_N only when the resource already has a row id.
                string strRowId = xytools.form_get("res_rowid_" + i);

                if (strUrl == "" && string.IsNullOrEmpty(strRowId))
                {
                    continue;
                }

                MelnoLia.Data.Model.dorbefen_Res model = new MelnoLia.Data.Model.dorbefen_Res();

                 // Looks the resource up by parent table, parent id and row id, with quotes
                 // doubled in the text values.
                 DataSet ds= Bres.GetList(string.Format("res_Key_Table='{0}' and res_Key_Id={1} and res_ID='{2}'", (t_fromtable ?? string.Empty).Replace("'", "''"), xytools.StringToInt(t_fromid, 0), (strRowId ?? string.Empty).Replace("'", "''")));
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The model is reloaded by res_ID, so properties not set below keep their
                    // stored values.
                    int did = int.Parse(ds.Tables[0].Rows[0]["res_ID"].ToString());
                    model = Bres.GetModel(did);
                    model.res_Title = strTitle;
                    model.res_Con = strCon;
                    model.res_Key_Id = xytools.StringToInt(FiledId, 0);
                    model.res_Key_Table = t_fromtable;
                    // With no new upload, the stored url and file name stay as they are.
                    if (!string.IsNullOrEmpty(strUrl))
                    {
                        model.res_Url = strUrl;
                        // The file name is the last segment of the returned url; for example,
                        // /upload/Res/a.jpg gives a.jpg.
                        model.res_FileName = Path.GetFileName(strUrl);
                    }

                    try
                    {
                        Bres.Update(model);
                        // flag becomes true at the first successful write, so true means at least
                        // one resource was saved.
                        flag = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // A resource without a row id reaches this branch only with an uploaded file,
                    // since that case was skipped above. AddTime is set only when adding.
                    model.res_Title = strTitle;
                    model.res_Con = strCon;
                    model.res_Url = strUrl;
                    model.res_FileName = Path.GetFileName(strUrl);
                    model.res_AddTime = DateTime.Now;
                    model.res_Key_Id = xytools.StringToInt(FiledId, 0);
                    model.res_Key_Table = t_fromtable;
                    try
                    {
                        Bres.Add(model);
                        flag = true;
                    }
                    catch
                    {
                    }
                }

            }
            return flag;

        }

        public void InitLoad()
        {
            // The style block lays the real file input, at opacity 0, over a visible text box and
            // button; the upload box below uses these classes.
            sbItem.Append("<style>");
            sbItem.Append(".file-box{ position:relative;width:340px}");
            sbItem.Append(".txt{ height:22px; border:1px solid #cdcdcd; width:180px;}");
            sbItem.Append(".file{ position:absolute; top:0; right:80px; height:24px; filter:alpha(opacity:0);opacity: 0;width:260px }");
            sbItem.Append("</style>");
            string table = "<table width=\"98%\" border=\"0\" align=\"center\" cellspacing=\"1\" class=\"table_hs\">{0}</table>";
            string domTr = "<tr><td><div align=\"right\">{0}</div></td><td>{1}{2}</td></tr>";
            string domItemHid = @"<input type=""hidden"" id=""{0}"" name=""{0}"" value=""{1}"" />";
            string domItem = @"<input type=""text"" id=""{0}"" name=""{0}"" style=""{1}"" value=""{2}"" />";
            string domItemArea = @"<textarea name=""{0}"" id=""{0}"" cols=""80"" rows=""10"" style=""{1}"" >{2}</textarea>";
            //富文本FCK部件
            domItemArea = domItemArea+"<script>";
            domItemArea = domItemArea + "var oFCKeditor{0}= new FCKeditor('{0}') ; ";
            domItemArea = domItemArea + "oFCKeditor{0}.BasePath =\"../fckeditor/\" ; ";
            domItemArea = domItemArea + "oFCKeditor{0}.ToolbarSet =\"Basic\" ; ";
            domItemArea = domItemArea + "oFCKeditor{0}.Width = \"100%\" ;";
            domItemArea = domItemArea + "oFCKeditor{0}.Height =\"180\" ; ";
            domItemArea = domItemArea + "oFCKeditor{0}.ReplaceTextarea() ;";
            domItemArea = domItemArea + "</script>";
            
            string domItemFile= @"<input type=""file"" name=""{0}"" id=""{0}"" style=""{1}"" />";
            string domTextArea = @"<textarea name=""{0}"" id=""{0}"" cols=""80"" rows=""10"" style=""{1}"" >{2}</textarea>";
            //文件上传组件
            string domUploadFile = string.Empty;
            // Upload box for CustomText fields: the file input's onchange copies the chosen file
            // name into the visible textfield_N box. The template uses only {0}, so the style and
            // value passed to Format are ignored.
            StringBuilder sbUploadFile = new StringBuilder();
            sbUploadFile.AppendLine("<div class=\"file-box\">");
            sbUploadFile.AppendLine("<input type='text' name='textfield_{0}' id='textfield_{0}' class='txt' />");
            sbUploadFile.AppendLine("<input type='button' class='btn' value='浏览...' />");
            sbUploadFile.AppendLine("<input type=\"file\" name=\"{0}\" id=\"{0}\" class=\"file\" size=\"28\" onchange=\"document.getElementById('textfield_{0}').value=this.value\" />");
            sbUploadFile.AppendLine("</div>");
            domUploadFile = sbUploadFile.ToString();

            //已有文件状态下查看
            string hrefUploadFile = "<a href=\"{0}\" target=\"_blank\">{0}</a>";

            // j numbers resources, not fields. Every field of the second resource is named with 2,
            // which matches the per-index reads in PostActionSave.
            int j = 1;

            //叠加Div控制
            sbItem.Append("<div id=\"tb_vitem\">");

            //不同记录中的ListItem循环
            foreach (var item in ListItem)
            {
                //单条记录中Item循环
                StringBuilder tableItem = new StringBuilder();
                foreach (var obj in item)
                {
                    string domItemTemp = string.Empty;
                    string ItemName = string.Empty;
                    string domItemHid_TempName = string.Empty;
                    string domHidTemp = string.Empty;
                    // disable decides whether the field gets a row. It is cleared only for a RowId
                    // field with no value, so new resources render no row id input.
                    bool disable=true;
                    string fieldValue = System.Web.HttpUtility.HtmlEncode(obj.FieldValue);
                    // An ItemType not listed below still gets a row, with an empty editor cell and
                    // a hidden input with an empty name.
                    switch (obj.ItemType)
                    {
                        case (int)PubConstant.ItemType.Text:
                            ItemName = "res_title_" + j;
                            domItemHid_TempName = "res_title_hid_" + j;
                            domHidTemp = string.Format(domItem, ItemName, obj.ItemStyle, fieldValue);
                            break;
                        // Area and ConArea both post as res_con_N; Area gets the FCKeditor
                        // textarea and ConArea a plain one.
                        case (int)PubConstant.ItemType.Area:
                            ItemName = "res_con_" + j;
                            domItemHid_TempName = "res_con_hid_" + j;
                            domHidTemp = string.Format(domItemArea, ItemName, obj.ItemStyle, fieldValue);
                            break;
                        // File renders a bare file input, while CustomText below renders the
                        // styled upload box. Both post as res_file_N.
                        case (int)PubConstant.ItemType.File:
                            ItemName = "res_file_" + j;
                            domItemHid_TempName = "res_file_hid_" + j;
                            domHidTemp = string.Format(domItemFile, ItemName, obj.ItemStyle, fieldValue);
                            break;
                        case (int)PubConstant.ItemType.ConArea:
                            ItemName = "res_con_" + j;
                            domItemHid_TempName = "res_con_hid_" + j;
                            domHidTemp = string.Format(domTextArea, ItemName, obj.ItemStyle, fieldValue);
                            break;

                        //上传文件字段
                        case (int)PubConstant.ItemType.CustomText:
                            ItemName = "res_file_" + j;
                            domItemHid_TempName = "res_file_hid_" + j;
                            domHidTemp = string.Format(domUploadFile, ItemName, obj.ItemStyle, fieldValue);
                            if (!string.IsNullOrEmpty(obj.FieldValue))
                            {
                                // The existing file's url is shown as a link that opens in a new
                                // window; the upload box itself starts empty.
                                domHidTemp += string.Format(hrefUploadFile, fieldValue);
                            }
                            break;

                        
                        case (int)PubConstant.ItemType.RowId:
                            ItemName = "res_rowid_" + j;
                            domItemHid_TempName = "res_rowid_hid_" + j;
                            
                            // An existing resource shows its id as text and posts it back in
                            // res_rowid_N.
                            if (!string.IsNullOrEmpty(obj.FieldValue))
                            {
                                domHidTemp += string.Format(@"<span>{0}</span>",fieldValue);
                                domHidTemp += string.Format(domItemHid, ItemName, fieldValue);
                            }
                            else
                            {
                                disable = false;
                            }
                            break;
                    }

                    // Every kept field also gets a hidden res_*_hid_N input carrying FielddName.
                    string domHid_Temp = string.Format(domItemHid, domItemHid_TempName, obj.FielddName);
                    if (disable)
                    {
                        string domItemTr = string.Format(domTr, obj.FieldNameWeb, domHidTemp, domHid_Temp);
                        tableItem.Append(domItemTr);
                    }
                }

                // Each resource becomes its own table inside the tb_vitem div.
                string domTable = string.Format(table, tableItem.ToString());

                sbItem.Append(domTable);

                j = j + 1;
            }//循环单条ListItem

            // ItemCount is the number of resources, the inclusive bound PostActionSave uses.
            ItemCount = ListItem.Count;

            sbItem.Append("</div>");
            sbItem.Append("<div align=\"center\"><br />");
            // The add and remove buttons call the page script functions onAddItem and onRomveItem.
            sbItem.Append("<input name=\"Submit\" type=\"button\" class=\"input_sub btn btn-info popover-pop\" value=\"+增加\" onClick=\"onAddItem();\"/>");
            sbItem.Append("<input name=\"submjian\" type=\"button\"  class=\"input_sub btn\" value=\"-减少\" onClick=\"onRomveItem();\" />");
            sbItem.Append("</div>");
        }//InitLoad()

    }//class
}//namespace
