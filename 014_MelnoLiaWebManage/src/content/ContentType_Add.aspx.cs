/*
 * Creates a content type and its items from one posted form when the query string carries
 * action=add on the first request. It inserts the type first, then uses the id that Add returns as
 * TypeId for each item row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using System.Data.SqlClient;
using MelnoLia.Web.UI;


namespace MelnoLia.Web.Manage.Content
{
    public class ContentType_Add : ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack==false)
            {
                // "add" is the only action handled; any other value does nothing.
                if(xytools.url_existNoData(new string[]{"action"})==true)
                {
                    string url_action= xytools.url_get("action");
                    switch(url_action)
                    {
                        case "add":
                        TypeAdd();
                        break;
                    }

                }
            }
        }
        MelnoLia.BLL.dorbefen_ContentType bll_contenttype = new MelnoLia.BLL.dorbefen_ContentType();
        MelnoLia.Data.Model.dorbefen_ContentType model_contenttype= new MelnoLia.Data.Model.dorbefen_ContentType();

        MelnoLia.BLL.dorbefen_ContentItem bll_item = new MelnoLia.BLL.dorbefen_ContentItem();
        /// <summary>
        /// One item instance is reused for every loop pass, and each field is overwritten before
        /// each Add.
        /// </summary>
        MelnoLia.Data.Model.dorbefen_ContentItem model_item = new MelnoLia.Data.Model.dorbefen_ContentItem();
        /// <summary>
        /// hid_item gives the item count, and form fields use 1-based suffixes. For example,
        /// hid_item=2 reads txt_ItemName_1 and txt_ItemName_2. A missing or non-numeric count
        /// becomes 0, so only the type is saved. A failed item insert is swallowed, the loop
        /// continues, and the success alert still shows.
        /// </summary>
        protected void TypeAdd()
        {
            model_contenttype.TypeName = xytools.form_get("txt_type_name");
            model_contenttype.Uid = base.CurrentLoginUser.adm_ID;
            model_contenttype.AddTime = DateTime.Now;
           int newTypeid= bll_contenttype.Add(model_contenttype);

            int postcount1 = xytools.StringToInt(xytools.form_get("hid_item"), 0);
            for (int i = 1; i <= postcount1; i++)
            {
                model_item.TypeId = newTypeid;
                model_item.Uid = base.CurrentLoginUser.adm_ID;
                model_item.Tax = xytools.StringToInt(xytools.form_get("txt_Tax_" + i.ToString()), 0);
                model_item.ItemName = xytools.form_get("txt_ItemName_" + i.ToString());
                model_item.FormElementsId = xytools.StringToInt(xytools.form_get("hid_fief_type_" + i.ToString()), 0);
                model_item.AddTime = DateTime.Now;

                try
                {
                    bll_item.Add(model_item);
                }
                catch
                {

                }
            }
            xytools.web_alert_new_url("添加已成功!", "Content.aspx");
        }

    }
}
