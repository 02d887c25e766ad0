/*
 * Lists the data tables recorded for one plugin so the user can pick tables for batch code
 * generation. On first load, an action query value routes to Add with the page hidden. Otherwise
 * InitData reads the plugin by plugid, stores its English name and id in hidden fields, and fills
 * ListBox_Tables from the comma-separated TableNameList.
 */
using System;
using System.Collections.Generic;
using MelnoLia.Web.UI;
using MelnoLia.Utility;
using MelnoLia.Basic.BLL;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class GenerateCode : MelnoLia.Web.UI.ManageBasicPage
    {
        public int PlugId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string action = xytools.url_get("action");
                if (!String.IsNullOrEmpty(action))
                {
                    // Only "add" is recognised; any other non-empty action loads no data.
                    switch (action)
                    {

                        case "add":
                            this.Page.Visible = false;
                            Add();
                            break;

                    }
                }
                else
                {
                    InitData();
                }
            }
        }

        protected void InitData()
        {
            try
            {
                PlugId = SafeConvert.ToInt(xytools.url_get("plugid"));
                if (PlugId != 0)
                {
                    MelnoLia.Data.Model.dorbefen_Plug pm = new MelnoLia.Data.Model.dorbefen_Plug();
                    pm = new dorbefen_Plug().GetModel(PlugId);
                    hidPlug.Value = pm.PlugNameEn;
                    hidPlugId.Value = PlugId.ToString();

                    //Tables
                    string dorbefen_Tables = pm.TableNameList;
                  // Serves only as a seen-set, so a name repeated in TableNameList appears once in
                  // the list box, in first-seen order.
                  System.Collections.Generic.Dictionary<string, string > arr= new System.Collections.Generic.Dictionary<string,string>();
                 
                    if (!String.IsNullOrEmpty(dorbefen_Tables))
                    {
                        // Split(',') keeps spaces and empty entries, so "a, a" yields two distinct
                        // items and a trailing comma adds an empty one.
                        string[] strtables = dorbefen_Tables.Split(',');
                        foreach (string t in strtables)
                        {
                            if (!arr.ContainsKey(t))
                            {
                                arr.Add(t,t);
                                ListBox_Tables.Items.Add(new System.Web.UI.WebControls.ListItem(t, t));
                            }
                        }

                     
                    }
                    else
                    {
                        // Without tables, and likewise without a plugid below, the page only shows
                        // the alert and the list box stays empty.
                        xytools.web_alert("需要先进行设计表，才能批量生成代码!");
                        return;
                    }

                

                }
                else
                {
                    xytools.web_alert("需要先进行设计表，才能批量生成代码!");
                    return;
                }
            }
            catch (Exception ex)
            {
                xytools.web_alert("插件数据损坏,请重新下载安装!");
            }
            finally
            { }
        }

        protected void Add()
        { }
    }
}
