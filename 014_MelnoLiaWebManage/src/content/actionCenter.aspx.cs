/*
 * Runs batch admin actions from the query string. It reads an action name, a table name and a
 * comma-separated id list, then for each id deletes, approves or rejects the matching record
 * through the business-layer classes. Approve and reject load the record's model, set its audit
 * field (1 passed, 2 not passed) and save it back. Delete calls the table's Delete by id. One
 * message with the count of handled ids is written back, and exceptions are caught and dropped at
 * each level.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Basic.BLL;

namespace MelnoLia.Web.Manage.Content
{
    /// <summary>
    /// 操作中心
    /// </summary>
    public class ActionCenter : System.Web.UI.Page
    {
        /// <summary>
        /// Expected values are "delall", "auditing" or "auditing2"; any other value runs no action.
        /// </summary>
        public string Action = string.Empty;
        public string Table = string.Empty;
        //逗号组
        public string IdList = string.Empty;

        /// <summary>
        /// Format template whose {0} takes the count; it is set by the action branch, so an unknown
        /// action leaves it empty and the page writes an empty string.
        /// </summary>
        public string msg = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            //URL传递参数获取
            if (MelnoLia.Utility.xytools.url_existNoData(new string[] { "action", "key_table", "listid" }))
            {
                this.Action = MelnoLia.Utility.xytools.url_get("action");
                Table = MelnoLia.Utility.xytools.url_get("key_table");
                IdList = MelnoLia.Utility.xytools.url_get("listid");
                //循环IdList
                string[] arrlist = IdList.Split(',');
                int completeCount = 0;
                foreach (string m_id in arrlist)
                {
                    try
                    {
                        // Pieces that StringToInt turns into 0, with 0 passed as the fallback,
                        // skip the action but still reach the counter. With "3,,7" and delall the
                        // count is 3.
                        if (MelnoLia.Utility.xytools.StringToInt(m_id, 0) != 0)
                        {
                            switch (this.Action)
                            {
                                //删除
                                case "delall":
                                    msg = "已完成{0}条数据删除";
                                    DelAll(Table, m_id);break;
                                case "auditing2":
                                    msg = "已完成{0}条数据审核[未通过]";
                                    AudiTingAll2(Table, m_id); break;
                                case "auditing":
                                    msg = "已完成{0}条数据审核[已通过]";
                                    AudiTingAll(Table, m_id);
                                    break;
                            }
                        }
                        // This counts each piece whose try block finishes. The three action
                        // methods catch their own exceptions, so a failed delete or update is
                        // still counted.
                        completeCount++;
                    }
                    catch { }
                }
                // With msg "已完成{0}条数据删除" and a count of 3, the 3 is put into the message.
                MelnoLia.Utility.xytools.write(string.Format(msg, completeCount.ToString()));
            }

        }
       /// <summary>
       /// 内容审核模块->回写模块
       /// </summary>
        protected void AudiTingAll(string key_table,string strid)
        {
            // Parse errors and failures to load or update are swallowed here, so Page_Load cannot
            // see them.
            try
            {
                int id=int.Parse(strid);
                // The table name is compared in lowercase, so any casing matches; the customclass
                // and singlepage cases do nothing.
                switch (key_table.ToLower())
                {
                    case "dorbefen_customclass":
                        break;
                    case "dorbefen_article": //普通信息->修改状态都通过

                          // The whole model is loaded and written back with only art_AudiTing
                          // changed.
                          MelnoLia.Data.Model.dorbefen_Article xar_model = new dorbefen_Article().GetModel(id);
                        xar_model.art_AudiTing = 1;//审核通过为1
                          new dorbefen_Article().Update(xar_model);

                        break;
                    case "dorbefen_content": //下载信息->修改状态都通过
                            // This uses the same load, modify and update steps; the Content model
                            // names its field AudiTing.
                            MelnoLia.Data.Model.dorbefen_Content xs_Model = new dorbefen_Content().GetModel(id);
                            xs_Model.AudiTing = 1;//审核通过为1
                            new dorbefen_Content().Update(xs_Model);
                        break;
                    case "dorbefen_singlepage":
                        break;
                }
            }
            catch{}
        }
     
        /// <summary>
        /// 审核中转站2->审核未通过
        /// </summary>
        protected void AudiTingAll2(string key_table, string strid)
        {
            try
            {
                int id = int.Parse(strid);
                // The name is matched in lowercase as in AudiTingAll; only article and content
                // records change, here to status 2.
                switch (key_table.ToLower())
                {
                    case "dorbefen_customclass":
                        break;
                    case "dorbefen_article": //普通信息->审核未通过

                        MelnoLia.Data.Model.dorbefen_Article xar_model = new dorbefen_Article().GetModel(id);
                        xar_model.art_AudiTing = 2;//审核未通过为2
                        new dorbefen_Article().Update(xar_model);

                        break;
                    case "dorbefen_content": //下载信息->审核未通过
                        MelnoLia.Data.Model.dorbefen_Content xs_Model = new dorbefen_Content().GetModel(id);
                        xs_Model.AudiTing = 2;//审核未通过为2
                        new dorbefen_Content().Update(xs_Model);
                        break;
                }
            }
            catch { }
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        protected void DelAll(string key_table,string strid)
        {
            try
            {
                int id = int.Parse(strid);
                // Unlike the audit methods this match is case-sensitive, so "dorbefen_article"
                // matches no case and nothing is deleted.
                switch (key_table)
                {
                    case "dorbefen_CustomClass": //自定义列表->删除
                        new dorbefen_CustomClass().Delete(id);
                        break;
                    case "dorbefen_Article": //普通信息->删除
                        new dorbefen_Article().Delete(id);
                        break;
                    case "dorbefen_Content": //下载信息->删除
                        new dorbefen_Content().Delete(id);
                        break;
                    case "dorbefen_SinglePage": //单页->删除
                        new dorbefen_SinglePage().Delete(id);
                        break;
                    // The API table can be deleted here but has no audit handling.
                    case "dorbefen_API": //数据接口->删除
                        new dorbefen_API().Delete(id);
                        break;
                }
            }
            catch
            { }
          
        }
    }
}
