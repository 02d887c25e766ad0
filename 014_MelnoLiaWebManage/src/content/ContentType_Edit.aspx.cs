/*
 * Lets an admin edit or delete a content type and its custom items, chosen by the "typeid" query
 * value. Page_Load first loads the type and builds one editable table row per stored item into
 * strItemList, then acts on "action": "edit" saves the posted form and "del" removes the type with
 * its items, values and content. The posted fields carry a numeric suffix from 1 up to the
 * hid_item count, the same numbering InitLoad writes into the rows. After saving, any item of the
 * type whose id was not posted is deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Content
{
    public partial class ContentType_Edit : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// Row template built in InitLoad; placeholders are {0} row index, {1} item name, {2} form
        /// element name, {3} form element id, {4} Tax and {5} item id.
        /// </summary>
        private StringBuilder sbTrTemp = new StringBuilder();

        /// <summary>
        /// 自定义列表
        /// </summary>
        public string strItemList = string.Empty;

        /// <summary>
        /// 类型ID
        /// </summary>
        public int TypeId = 0;

        /// <summary>
        /// 类型名称
        /// </summary>
        public string strTypeName = string.Empty;

        /// <summary>
        /// Number of item rows: taken from the stored items in InitLoad and from the posted
        /// hid_item field in ActionPost.
        /// </summary>
        public int ItemEleCont = 0;


        /// <summary>
        /// 类型对象
        /// </summary>
        private MelnoLia.BLL.dorbefen_ContentType bll_ContentType = new MelnoLia.BLL.dorbefen_ContentType();
        /// <summary>
        /// ActionPost sets only TypeId and TypeName on this instance, so its other properties are
        /// those loaded in Page_Load when typeid was in the URL, otherwise defaults.
        /// </summary>
        private MelnoLia.Data.Model.dorbefen_ContentType model_ContentType = new MelnoLia.Data.Model.dorbefen_ContentType();
        private MelnoLia.BLL.dorbefen_ContentItem bll_ContentItem = new MelnoLia.BLL.dorbefen_ContentItem();
        MelnoLia.Data.Model.dorbefen_ContentItem model_ContentItem = new MelnoLia.Data.Model.dorbefen_ContentItem();
        private List<MelnoLia.Data.Model.dorbefen_ContentItem> contentItemList = new List<MelnoLia.Data.Model.dorbefen_ContentItem>();

        #region 加载项目表单列表
        /// <summary>
        /// 加载表单列表
        /// </summary>
        MelnoLia.BLL.dorbefen_FromInit bll_frominit = new MelnoLia.BLL.dorbefen_FromInit();
        private List<MelnoLia.Model.dorbefen_FromInit> _fromInitList = new List<MelnoLia.Model.dorbefen_FromInit>();
        /// <summary>
        /// 加载表单列表
        /// </summary>
        public List<MelnoLia.Model.dorbefen_FromInit> fromInitList
        {
            set { _fromInitList = value; }
            get
            {
                // Loaded lazily with the condition "1=1", which selects every row; an empty result
                // is queried again on each access.
                if (_fromInitList == null || _fromInitList.Count <= 0)
                {
                    _fromInitList = bll_frominit.GetModelList("1=1");
                }
                return _fromInitList;
            }
        }
        #endregion
        #region 处理流程
        /// <summary>
        /// 页面初始化 处理流程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs before the action switch, so on an edit post the rows are built from the data
            // as it was before saving.
            if (xytools.url_existNoData("typeid"))
            {
                TypeId = xytools.StringToInt(xytools.url_get("typeid"), 0);
                model_ContentType = bll_ContentType.GetModel(TypeId);
                strTypeName = model_ContentType.TypeName;
                InitLoad();
            }

            if (xytools.url_existNoData("action"))
            {

                string strAction = xytools.url_get("action");
                switch (strAction)
                {
                    // Any other action value is ignored and the page just renders.
                    case "edit": ActionPost(); break;
                    case "del": DelAll(); break;
                }

            }

          
           
        }
        #endregion

        #region 删除类型
        /// <summary>
        /// 删除类型
        /// </summary>
        protected void DelAll()
        {
            // Reads typeid from the URL again instead of using the field set in Page_Load.
            TypeId = xytools.StringToInt(xytools.url_get("typeid"), 0);

            // The subqueries find rows through dorbefen_ContentItem, so content and values must be
            // deleted before the items, and the type last.
            new MelnoLia.Basic.BLL.dorbefen_Content().DeleteList(string.Format("select ContentId from dorbefen_ContentValue where ItemId in (select ItemId from dorbefen_ContentItem where TypeId={0})", TypeId));
            new MelnoLia.BLL.dorbefen_ContentValue().DeleteList(string.Format("select ValueId from dorbefen_ContentValue where ItemId in (select ItemId from dorbefen_ContentItem where TypeId={0})", TypeId));
            bll_ContentItem.DeleteListWhere(string.Format("TypeId={0}", TypeId));
            bll_ContentType.Delete(TypeId);

            // Shows the message, then sends the browser to Content.aspx.
            xytools.web_alert_new_url("已删除!", "Content.aspx");
        }

        #endregion

        #region 处理提交
        /// <summary>
        /// 处理提交
        /// </summary>
        protected void ActionPost()
        {

            //类型ID
            TypeId = xytools.StringToInt(xytools.form_get("hid_type_id"), 0);

            model_ContentType.TypeId = TypeId;
            model_ContentType.TypeName = xytools.form_get("txt_type_name");
            bll_ContentType.Update(model_ContentType);

            //自定义型元素个数
            ItemEleCont = xytools.StringToInt(xytools.form_get("hid_item"), 0);
            Dictionary<string, string> itemIdList = new Dictionary<string, string>();

            // Field names use suffix i, matching the {0} index in the rows. A missing hid_item
            // gives 0, so no item is saved and the delete below clears every item of the type.
            for (int i = 1; i <= ItemEleCont; i++)
            {
                model_ContentItem = new MelnoLia.Data.Model.dorbefen_ContentItem();
                model_ContentItem.ItemId = xytools.StringToInt(xytools.form_get("hid_ItemId_" + i), 0);
                model_ContentItem.ItemName = xytools.form_get("txt_ItemName_" + i);
                model_ContentItem.FormElementsId = xytools.StringToInt(xytools.form_get("hid_fief_type_" + i), 0);
                model_ContentItem.Tax = xytools.StringToInt(xytools.form_get("txt_Tax_" + i), 0);

                model_ContentItem.AddTime = DateTime.Now;
                model_ContentItem.TypeId = model_ContentType.TypeId;
                model_ContentItem.Uid = CurrentLoginUser.adm_ID;
                // ItemId 0 marks a new row; the id that Add returns is kept so the new item
                // survives the delete below.
                if (model_ContentItem.ItemId != 0)
                {
                    bll_ContentItem.Update(model_ContentItem);
                }
                else
                {
                    model_ContentItem.ItemId = bll_ContentItem.Add(model_ContentItem);
                }

                // Collects ids without duplicates; two rows that post the same hid_ItemId give a
                // single entry.
                if (!itemIdList.ContainsKey(model_ContentItem.ItemId.ToString()))
                {
                    itemIdList.Add(model_ContentItem.ItemId.ToString(), model_ContentItem.ItemId.ToString());
                }


            }

            string itemIdWhere = string.Empty;
            int lCont = 0;
            // Joins the ids with commas and none after the last, e.g. ids 5, 7, 9 give "5,7,9".
            foreach (KeyValuePair<string, string> kv in itemIdList)
            {
                itemIdWhere += kv.Key;
                if (lCont != itemIdList.Count - 1)
                {
                    itemIdWhere += ",";
                }
                lCont++;
            }

            //删除
            bll_ContentItem.DeleteListWhere(itemIdWhere.Length == 0 ? string.Format("TypeId={0}", TypeId) : string.Format("TypeId={0} and ItemId Not In ({1})",TypeId, itemIdWhere));

            // The message says dependent template files must be updated by hand; then it redirects
            // to Content.aspx.
            xytools.web_alert_new_url("已更新! \n\n 相关的模板文件手动更新", "Content.aspx");

        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        protected void InitLoad()
        {
            StringBuilder sb=new StringBuilder();
            contentItemList = bll_ContentItem.GetModelList(string.Format("TypeId={0}", TypeId));
            string trHtml = string.Empty;
            // With no stored items, strItemList stays empty and ItemEleCont stays 0.
            if (contentItemList.Count > 0)
            {
                //自定义型元素个数
                ItemEleCont = contentItemList.Count;

                // The template is appended to the field; InitLoad runs at most once per request.
                sbTrTemp.Append("<tr>");
                sbTrTemp.Append("<td><div align=\"center\"><input type=\"text\" name=\"txt_ItemName_{0}\" id=\"txt_ItemName_{0}\" value=\"{1}\"/></div>");
                sbTrTemp.Append("<input name=\"hid_ItemId_{0}\" type=\"hidden\" value=\"{5}\" /></td>");
                sbTrTemp.Append("<td><div align=\"center\"><div id=\"W_extf_name_{0}\" class=\"wen_greed\"><span>[{2}]</span></div>");
                sbTrTemp.Append("<input id=\"sub_\" name=\"sub_\" type=\"button\" class=\"input_b2\" value=\"选择\" onClick=\"up_win('{0}');\"/>");
                sbTrTemp.Append("<input id=\"sub_\" name=\"sub_ns\" type=\"button\" class=\"input_b2\" value=\"新建\" onClick=\"up_create('{0}');\"/>");
                sbTrTemp.Append("<input name=\"hid_fief_type_{0}\" id=\"hid_fief_type_{0}\" type=\"hidden\" value=\"{3}\">");
                sbTrTemp.Append("</div>");
                sbTrTemp.Append("</td>");
                sbTrTemp.Append("<td><div align=\"center\"><input type=\"text\" name=\"txt_Tax_{0}\" id=\"txt_Tax_{0}\" value=\"{4}\"/></div></td>");
                sbTrTemp.Append("</tr>");

                trHtml = sbTrTemp.ToString();

                int idx = 1;
                string strCon;
                foreach (MelnoLia.Data.Model.dorbefen_ContentItem data in contentItemList)
                {
                    // E.g. the first item, named Price with FormElementsId 3, Tax 10 and ItemId
                    // 42, yields txt_ItemName_1 = Price, hid_fief_type_1 = 3, txt_Tax_1 = 10 and
                    // hid_ItemId_1 = 42.
                    strCon = string.Format(trHtml,
                        idx,
                        data.ItemName,
                        GetFromElementNameById(data.FormElementsId),
                        data.FormElementsId,
                        data.Tax,
                        data.ItemId
                        );

                    sb.Append(strCon);

                    idx++;
                }
               
                strItemList = sb.ToString();
            }
            
        }
        #endregion

        /// <summary>
        /// 根据ID获取值
        /// </summary>
        /// <param name="froiId"></param>
        /// <returns></returns>
        protected string GetFromElementNameById(int? froiId)
        {
            string fInfo=string.Empty;
            // Returns "-" for null or 0, and an empty string when no form element has the id.
            if (froiId == null||froiId==0) return "-";
            // Searches the list loaded lazily by fromInitList.
            MelnoLia.Model.dorbefen_FromInit fiInfo = fromInitList.Find(fi => fi.froi_ID == froiId);
            if (fiInfo != null)
            {
                fInfo = fiInfo.froi_Name;
            }
            return fInfo;
        }
    } 
}
