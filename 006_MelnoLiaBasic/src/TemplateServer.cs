/*
 * Maps templates and template groups between ids, file paths and Guids, and switches which
 * template group the site uses. SetTemToCurrentApply flags one group as in use in the database,
 * stores its Guid in the site settings and clears the column cache. CurrentTemplateGroup and
 * UpColumnXMlData both read that stored Guid back: the first loads the group record, and the
 * second exports the group's columns to column.xml in its template folder. Lookups return 0, an
 * empty string or null when nothing matches.
 */
using System;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using System.Data;
using MelnoLia.Utility;
using MelnoLia.Config;

namespace MelnoLia.Basic
{
    public class TemplateServer
    {
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        public static int GetTemIdByTemPath(string path) 
        {

            int _id = 0;
            MelnoLia.Basic.DAL.dorbefen_Template daltemplate = new MelnoLia.Basic.DAL.dorbefen_Template();
            DataSet ds = daltemplate.GetList("FilePath='" + SqlEscape(path) + "'");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row's Id is used; 0 means no template has this file
                // path.
                _id = SafeConvert.ToInt(ds.Tables[0].Rows[0]["Id"]);
            }
            return _id;
        }

        public static string GetTemPathByGuid(string guid)
        {
            string _path = string.Empty;
            MelnoLia.Basic.DAL.dorbefen_Template daltemplate = new MelnoLia.Basic.DAL.dorbefen_Template();
            DataSet ds = daltemplate.GetList("Guid='" + SqlEscape(guid) + "'");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // An empty string means no template has this Guid.
                _path = SafeConvert.ToString(ds.Tables[0].Rows[0]["FilePath"]);
            }
            return _path;
        }

        public static void SetTemToCurrentApply(int id)
        {
            try
            {
                try
                {
                    //设置当前的模板应用到前台展示
                    string sql1 = "UPDATE [dorbefen_TemplateGroup] SET [IsUse] = 1  WHERE Id=" + id;
                    // Together the two updates leave only the chosen row flagged; if id matches no
                    // row, every group ends up with IsUse 0.
                    string sql2 = "UPDATE [dorbefen_TemplateGroup] SET [IsUse] = 0  WHERE Id<>" + id;
                    MelnoLia.Utility.DbHelperSQL.ExecuteSql(sql1);
                    MelnoLia.Utility.DbHelperSQL.ExecuteSql(sql2);

                    MelnoLia.Data.Model.dorbefen_TemplateGroup tm = new MelnoLia.Data.Model.dorbefen_TemplateGroup();
                    tm = new MelnoLia.Basic.BLL.dorbefen_TemplateGroup().GetModel(SafeConvert.ToInt(id));
                    MelnoLia.Data.Build.SiteInfo webSite = new MelnoLia.Data.Build.SiteInfo();
                    webSite = MelnoLia.Config.SiteInfo.GetSiteInfo();
                    // Saving the group's Guid into site info is what makes CurrentTemplateGroup
                    // and UpColumnXMlData follow this group; if GetModel returns null, reading
                    // tm.Guid throws and is logged after the IsUse flags have already changed.
                    webSite.TemplateGroup = tm.Guid;
                    MelnoLia.Config.SiteInfo.SetSiteInfo(webSite);

                    //刷新栏目
                    ColumnServer.RemoveCurrentCacheCustomClass();
                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, so callers get no signal that the switch
                    // failed.
                    EasyLog.WriteLog(ex);
                }
            }
            finally 
            {
            }
        }


        public static Data.Model.dorbefen_TemplateGroup CurrentTemplateGroup
        {
            get 
            {
                string groupGuid = MelnoLia.Config.SiteInfo.GetSiteInfo().TemplateGroup;
                // A null or empty stored Guid returns null without querying.
                if (!string.IsNullOrEmpty(groupGuid))
                {
                    return GetTemplateGroupByGuid(groupGuid);
                }
                else
                { 
                    return null;
                }
               
            }
        }

        public static MelnoLia.Data.Model.dorbefen_TemplateGroup GetTemplateGroupByGuid(string guid)
        {
            MelnoLia.Data.Model.dorbefen_TemplateGroup tg = new MelnoLia.Data.Model.dorbefen_TemplateGroup();
            try
            {
                List<MelnoLia.Data.Model.dorbefen_TemplateGroup> list = new List<MelnoLia.Data.Model.dorbefen_TemplateGroup>();
                list = new MelnoLia.Basic.BLL.dorbefen_TemplateGroup().GetModelList(string.Format(" Guid='{0}' ", SqlEscape(guid)));
                // An empty list makes list[0] throw, and the catch turns that, like any query
                // error, into a null result.
                tg = list[0];
            }
            catch 
            {
                tg = null;
            }

           return tg;
        }

        public static void UpColumnXMlData()
        {
            try
            {
                try
                {
                    string groupGuid = MelnoLia.Config.SiteInfo.GetSiteInfo().TemplateGroup;
                    // TemplatePath is joined to the Guid by plain concatenation, so it needs a
                    // trailing separator; for example "/Templates/" and "abc" give
                    // "/Templates/abc/column.xml".
                    string pathTem = MelnoLia.Config.Template.TemplatePath + groupGuid;//模板路径
                    string pathColumn = pathTem + "/column.xml";//路径

                    MelnoLia.Utility.Data.DataToXml.CDataToXmlFile(new MelnoLia.Basic.BLL.dorbefen_CustomClass().GetList(string.Format("cc_TemplateGroup='{0}'", groupGuid)), pathColumn);
                }
                catch (Exception ex)
                {
                    // As in SetTemToCurrentApply, errors are only logged, and the XML file may be
                    // left unwritten.
                    EasyLog.WriteLog(ex);
                }
            }
            finally 
            {
            }


        }

    }
}
