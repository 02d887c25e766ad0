/*
 * Renders and saves the custom fields of a content item. InitLoad walks ListFieldItem, numbering
 * rows from 1. It builds a table into strHtml with a hidden _ele_name_i per row and, for ItemType
 * 1, a Generator script plus hidden Hcon_i, ValueId_i and ItemId_i inputs, then appends
 * hidContentCount. PostActionSave reads the same indexed names from the posted form and updates or
 * adds one dorbefen_ContentValue per row, tagged with FileId. The two methods share only this
 * naming scheme and the row count, so a name changed in one must change in the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using System.Text;

namespace MelnoLia.Web.Manage._control
{
    public partial class AddContent : System.Web.UI.UserControl
    {
        
        public int TypeId = 0;
        /// <summary>
        /// Written as ContentId on every value row that PostActionSave adds or updates; set it
        /// before calling.
        /// </summary>
        public int FileId = 0;
        /// <summary>
        /// InitLoad sets this to the item count plus one and writes it to hidContentCount;
        /// PostActionSave reads it back from that field.
        /// </summary>
        public int ItemCount = 0;
        public string strHtml = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
                 
        }

        private MelnoLia.Basic.BLL.dorbefen_ContentValue bll_contentvalue = new MelnoLia.Basic.BLL.dorbefen_ContentValue();

        public MelnoLia.Data.Model.dorbefen_ContentType ContentType = new MelnoLia.Data.Model.dorbefen_ContentType();

        public List<MelnoLia.Data.Model.dorbefen_ContentItem> ContentItemList = new List<MelnoLia.Data.Model.dorbefen_ContentItem>();

        /// <summary>
        /// 保存信息
        /// </summary>
        public void PostActionSave()
        {
            // hidContentCount holds items+1, so with 3 items it reads 4 and the loop below visits
            // rows 1 to 3. A value that converts to 0 ends the save with nothing written.
            ItemCount=xytools.StringToInt(xytools.form_get("hidContentCount"), 0);
            if (ItemCount == 0){

                return;

            }

            ///只管理 动态加入的值
            for (int i = 1; i < ItemCount; i++)
            {

                int ValueId = xytools.StringToInt(xytools.form_get("ValueId_" + i),0);

                int ItemId = xytools.StringToInt(xytools.form_get("ItemId_" + i), 0);

                string Hcon = xytools.form_get("Hcon_" + i);

               
               
                string upFid =xytools.form_get("upFid_" + i);
                string t_con = "t_con_" + i;
               
                string t_convalue = xytools.form_get(t_con);
               
                // Request.Params also covers query string, cookies and server variables, so
                // t_con_i counts as present even when its value is empty.
                bool isRequestt_con = xytools.form_existNoData(new string[] { t_con });
              

                if (System.Web.HttpContext.Current.Request.Params[t_con] != null)
                {
                    isRequestt_con = true;
                }
              

                // InitLoad writes ItemId_i only for ItemType 1 rows, so rows whose ItemId converts
                // to 0 are not saved.
                if (ItemId == 0)
                {

                    continue;
                
                }


                // Value precedence: t_con_i when present, else a non-empty upFid_i, else Hcon_i.
                if (upFid != string.Empty)
                {

                    Hcon = upFid;
                }

                if (isRequestt_con)
                {

                    Hcon = t_convalue;
                    
                }
                MelnoLia.Data.Model.dorbefen_ContentValue ModelCSV = new MelnoLia.Data.Model.dorbefen_ContentValue();
                // A non-zero ValueId updates the existing row; otherwise a new row is added with
                // AddTime set. Uid is 1 in both branches.
                if (ValueId!=0)
                {

                    ModelCSV.ValueId = ValueId;
                    ModelCSV.ItemId = ItemId;
                    ModelCSV.ContentId = FileId;
                    ModelCSV.ValueDate = Hcon;
                    ModelCSV.Uid = 1;
                    bll_contentvalue.Update(ModelCSV);
                }
                else
                {


                    ModelCSV.Uid = 1;
                    ModelCSV.ItemId = ItemId;
                    ModelCSV.ContentId = FileId;
                    ModelCSV.ValueDate = Hcon;
                    ModelCSV.AddTime = DateTime.Now;
                    bll_contentvalue.Add(ModelCSV);
                }

               


            }





        }

        public class FieldItem
        {
            public string ItemId;
            public string ValueId;
            public string FielddName;
            public string FieldNameWeb;
            public string FieldValue;
            public int ItemType;//保存类型
            public string ItemStyle;//保存 视图 样式    
            /// <summary>
            /// The argument order differs from the field order: valueid comes before itemid as the
            /// last two parameters.
            /// </summary>
            public FieldItem(string _fieldname, string _fieldNameWeb, string _fieldValue, int _itemtype, string _itemstyle, string _valueid, string _itemid)
            {
                this.FielddName = _fieldname;
                this.FieldNameWeb = _fieldNameWeb;
                this.FieldValue = _fieldValue;
                this.ItemType = _itemtype;
                this.ItemStyle = _itemstyle;
                this.ValueId = _valueid;
                this.ItemId = _itemid;
            }
        }

        /// <summary>
        /// Fill this before InitLoad; its order fixes the row index i used in every generated name.
        /// </summary>
        public List<FieldItem> ListFieldItem = new List<FieldItem>();
        
        

        /// <summary>
        /// 加载保存信息
        /// </summary>
        public void InitLoad()
        {

            StringBuilder FieldStr = new StringBuilder();

            string strFormat = "<table width=\"98%\" border=\"0\" align=\"center\" cellspacing=\"1\" class=\"table_hs\">{0}</table>";
            string strFormat_tr = "<tr><td width=\"17%\"><div align=\"right\">{0}</div></td><td width=\"83%\">{1}{2}</td></tr>";
            string strFormat_Ele = "<input type=\"hidden\" id=\"{0}\" name=\"{0}\" value=\"{1}\" />";

          // Generator receives the style and the row index. The Ele_i div and the empty Hcon_i
          // input carry the same index that PostActionSave reads back. The variant below also
          // passes the existing value, JavaScript-encoded.
          string _upstrHtml= "<script>Generator('{1}','{0}');</script><div id='Ele_{0}' name='Ele_{0}'></div><input type='hidden' name='Hcon_{0}' id='Hcon_{0}'>";

          string _upFilestrHtml= "<script>Generator('{1}','{0}','{2}');</script><div id='Ele_{0}' name='Ele_{0}'></div><input type='hidden' name='Hcon_{0}' id='Hcon_{0}'>";


            int i = 1;

            ///标签索引
            foreach (var itemtemp in ListFieldItem)
            {
                string ItemId = i.ToString();
                //元素名称
                string strEle_Name = "_ele_name_" + i.ToString();

                string strEle_Value = string.Empty;

                string strEle=string.Format(strFormat_Ele,strEle_Name,HttpUtility.HtmlAttributeEncode(itemtemp.FielddName));

                ///因为是循环了 Client需要动态添加ID
                if (itemtemp.ItemType == 1)
                {
                    // Both branches add the ValueId_i and ItemId_i hidden inputs that
                    // PostActionSave uses to choose between update and add.
                    if (!string.IsNullOrEmpty(itemtemp.FieldValue))
                    {
                        strEle_Value = string.Format(_upFilestrHtml, ItemId,itemtemp.ItemStyle,HttpUtility.JavaScriptStringEncode(itemtemp.FieldValue));
                        //添加valueid 值
                        strEle_Value+= string.Format(strFormat_Ele,"ValueId_"+i.ToString(),itemtemp.ValueId);
                        //添加ItemId值
                        strEle_Value+= string.Format(strFormat_Ele,"ItemId_"+i.ToString(),itemtemp.ItemId);
                       
                        
                    }
                    else
                    {
                        strEle_Value = string.Format(_upstrHtml, ItemId,itemtemp.ItemStyle,itemtemp.FieldValue);
                        //添加valueid 值
                        strEle_Value+= string.Format(strFormat_Ele,"ValueId_"+i.ToString(),itemtemp.ValueId);
                        //添加ItemId值
                        strEle_Value += string.Format(strFormat_Ele, "ItemId_" + i.ToString(), itemtemp.ItemId);


                        
                    }

                }
               

                // Rows of other item types keep an empty editor cell and carry only the hidden
                // name input.
                FieldStr.Append(string.Format(strFormat_tr, itemtemp.FieldNameWeb, strEle_Value,strEle));

              





                i++;


            }



            // After the loop, i is one past the last row, e.g. 4 for 3 items; an empty list gives
            // 1.
            ItemCount = i;
            strHtml = string.Format(strFormat, FieldStr.ToString());

            strHtml += string.Format(strFormat_Ele, "hidContentCount", ItemCount);


            



        }
 

         

    }
}
