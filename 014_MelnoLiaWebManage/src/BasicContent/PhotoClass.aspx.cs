/*
 * Handles a batch request from the management pages: it reads an action, a table key and a
 * comma-separated id list from the query string, and runs a delete, an approve or a reject on that
 * table for each entry that StringToInt converts to a nonzero value. Page_Load drives the loop and
 * picks the helper for each id. DelAll, AudiTingAll and AudiTingAll2 each map the table key to a
 * BLL type and swallow their own exceptions. The public fields hold the request values and the
 * result template, which is written back with the number of entries processed.
 */
using System;
using MelnoLia.Config;
using MelnoLia.CMS;
using MelnoLia.Utility;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class ActionCenter : ManagePagebasic
    {
        public string Action = string.Empty;
        public string Table = string.Empty;
        public string IdList = string.Empty;
        public string msg = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The batch runs only when this check on the action, key_table and listid parameters
            // passes; otherwise the page writes nothing.
            if (xytools.url_existNoData("action", "key_table", "listid"))
            {
                Action = xytools.url_get("action");
                Table = xytools.url_get("key_table");
                IdList = xytools.url_get("listid");

                // Example: listid=3,7 gives two entries, so the chosen helper is called once for
                // id 3 and once for id 7.
                string[] ids = IdList.Split(',');
                int runtimes = 0;
                foreach (string strid in ids)
                {
                    try
                    {
                        if (xytools.StringToInt(strid, 0) != 0)
                        {
                            // msg is set inside the loop, so it holds the template of the last
                            // matched action; an unknown action leaves it empty, and the final
                            // output is then an empty string.
                            switch (Action)
                            {
                                case "delall": msg = "已完成{0}条数据删除"; DelAll(Table, strid); break;
                                case "auditing2": msg = "已完成{0}条数据审核[未通过]"; AudiTingAll2(Table, strid); break;
                                case "auditing": msg = "已完成{0}条数据审核[已通过]"; AudiTingAll(Table, strid); break;
                            }
                        }
                        // Counts each entry that reaches this line, whether or not the switch
                        // matched and whether or not the helper actually changed a row.
                        runtimes++;
                    }
                    catch { }
                }
                // Example: action=delall with listid=3,7 calls DelAll twice and writes the delete
                // message with {0} replaced by 2.
                xytools.write(string.Format(msg, runtimes.ToString()));
            }
        }

        /// <summary>
        /// Deletes one row by id through the BLL class that matches key_table. Keys not listed do
        /// nothing, and a parse or delete exception is discarded, so Page_Load still counts the id.
        /// </summary>
        protected void DelAll(string key_table, string strid)
        {
            try
            {
                int tid = int.Parse(strid);
                switch (key_table)
                {
                    case "dorbefen_CustomClass": new BLL.dorbefen_CustomClass().Delete(tid); break;
                    case "dorbefen_Article": new BLL.dorbefen_Article().Delete(tid); break;
                    case "dorbefen_Soft": new BLL.dorbefen_Soft().Delete(tid); break;
                    case "dorbefen_PhotoClass": new BLL.dorbefen_PhotoClass().Delete(tid); break;
                    case "dorbefen_Video": new BLL.dorbefen_Video().Delete(tid); break;
                    case "dorbefen_Special": new BLL.dorbefen_Special().Delete(tid); break;
                    // Only this table goes through the Basic.BLL namespace, and neither audit
                    // helper has a case for it.
                    case "dorbefen_Content": new Basic.BLL.dorbefen_Content().Delete(tid); break;
                }
            }
            catch { }
        }

        //审核通过
        protected void AudiTingAll(string key_table, string strid)
        {
            // Approves a row by loading its model, setting its audit field to 1 and saving it
            // through a new BLL instance. The CustomClass key and keys not listed change nothing,
            // and a failed parse, lookup or update is swallowed.
            try
            {
                int tid = int.Parse(strid);

                switch (key_table)
                {
                    case "dorbefen_CustomClass": break;
                    case "dorbefen_Article":
                        Model.dorbefen_Article art = new BLL.dorbefen_Article().GetModel(tid);
                        // Setting the field alone changes nothing; the row is written only by the
                        // Update call that follows.
                        art.art_AudiTing = 1;
                        new BLL.dorbefen_Article().Update(art);
                        break;
                    case "dorbefen_Soft":
                        Model.dorbefen_Soft mdsoft = new BLL.dorbefen_Soft().GetModel(tid);
                        mdsoft.s_AudiTing = 1;
                        new BLL.dorbefen_Soft().Update(mdsoft);
                        break;
                    case "dorbefen_PhotoClass":
                        Model.dorbefen_PhotoClass mdphoto = new BLL.dorbefen_PhotoClass().GetModel(tid);
                        mdphoto.pc_AudiTing = 1;
                        new BLL.dorbefen_PhotoClass().Update(mdphoto);
                        break;
                    case "dorbefen_Video":
                        Model.dorbefen_Video mdvideo = new BLL.dorbefen_Video().GetModel(tid);
                        mdvideo.v_AudiTing = 1;
                        new BLL.dorbefen_Video().Update(mdvideo);
                        break;
                    case "dorbefen_Special":
                        Model.dorbefen_Special mdspe = new BLL.dorbefen_Special().GetModel(tid);
                        mdspe.spe_AudiTing = 1;
                        new BLL.dorbefen_Special().Update(mdspe);
                        break;
                }
            }
            catch { }
        }
        //审核不通过
        protected void AudiTingAll2(string key_table, string strid)
        {
            // Uses the same load, modify and save steps as AudiTingAll, but writes 2 to the audit
            // field, which is the value the caller's message reports as not passed.
            try
            {
                int tid = int.Parse(strid);

                switch (key_table)
                {
                    case "dorbefen_CustomClass": break;
                    case "dorbefen_Article":
                        Model.dorbefen_Article art = new BLL.dorbefen_Article().GetModel(tid);
                        art.art_AudiTing = 2;
                        new BLL.dorbefen_Article().Update(art);
                        break;
                    case "dorbefen_Soft":
                        Model.dorbefen_Soft mdsoft = new BLL.dorbefen_Soft().GetModel(tid);
                        mdsoft.s_AudiTing = 2;
                        new BLL.dorbefen_Soft().Update(mdsoft);
                        break;
                    case "dorbefen_PhotoClass":
                        Model.dorbefen_PhotoClass mdphoto = new BLL.dorbefen_PhotoClass().GetModel(tid);
                        mdphoto.pc_AudiTing = 2;
                        new BLL.dorbefen_PhotoClass().Update(mdphoto);
                        break;
                    case "dorbefen_Video":
                        Model.dorbefen_Video mdvideo = new BLL.dorbefen_Video().GetModel(tid);
                        mdvideo.v_AudiTing = 2;
                        new BLL.dorbefen_Video().Update(mdvideo);
                        break;
                    case "dorbefen_Special":
                        Model.dorbefen_Special mdspe = new BLL.dorbefen_Special().GetModel(tid);
                        mdspe.spe_AudiTing = 2;
                        new BLL.dorbefen_Special().Update(mdspe);
                        break;
                }
            }
            catch { }
        }
    }
}
