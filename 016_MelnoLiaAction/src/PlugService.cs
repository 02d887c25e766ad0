using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using MelnoLia.Basic;
using MelnoLia.Utility;
using MelnoLia.Utility.Data;

namespace MelnoLia.Action
{
    /// <summary>
    /// 插件开发: the table designer (wsql) of a plug-in.
    /// </summary>
    public static class PlugService
    {
        /// <summary>
        /// 保存表设计XML及SQL: the designer posts plugid, xml (its table design) and sql (the CREATE
        /// script made from it). The design is kept as table.xml and the script as init.sql in the
        /// plug-in's folder, so that the package installs the tables; the plug-in's tables are
        /// dropped and made again from the script so that code can be generated from them.
        /// Answers [{"code":"1","msg":"..."}].
        /// </summary>
        public static void SaveXmlSql()
        {
            HttpContext context = HttpContext.Current;
            int plugid = SafeConvert.ToInt(context.Request["plugid"]);
            string xml = context.Request.Form["xml"];
            string sql = context.Request.Form["sql"] ?? string.Empty;
            string code = "-1";
            string msg = "参数错误!";
            MelnoLia.Data.Model.dorbefen_Plug plug = plugid == 0 ? null : new MelnoLia.Basic.BLL.dorbefen_Plug().GetModel(plugid);
            if (plug != null && !string.IsNullOrEmpty(plug.SetUpDir) && !string.IsNullOrEmpty(xml))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);
                    List<string> tables = new List<string>();
                    foreach (XmlNode table in doc.SelectNodes("//table[@name]"))
                    {
                        tables.Add(table.Attributes["name"].Value);
                    }

                    List<string> listsql = new List<string>();
                    DataTable existing = BasicServer.GetAllTableName();
                    foreach (string tablename in (plug.TableNameList ?? string.Empty).Split(','))
                    {
                        // the site's own tables are never dropped
                        if (tablename != string.Empty && !xyStringClass.StringIsExistIN(tablename, "dorbefen_")
                            && existing.Select("name='" + tablename.Replace("'", "''") + "'").Length > 0)
                        {
                            listsql.Add("DROP TABLE [" + tablename.Replace("]", "]]") + "]");
                        }
                    }
                    if (sql.Trim() != string.Empty)
                    {
                        foreach (string batch in Regex.Split(sql, @"^\s*GO\s*$", RegexOptions.Multiline))
                        {
                            if (!string.IsNullOrWhiteSpace(batch)) listsql.Add(batch);
                        }
                    }
                    DbHelperSQL.ExecuteSqlTran(listsql);

                    string dir = context.Server.MapPath(PlugServer.GetCurPlugDir(plugid));
                    File.WriteAllText(Path.Combine(dir, "table.xml"), xml, Encoding.UTF8);
                    File.WriteAllText(Path.Combine(dir, "init.sql"), sql, Encoding.UTF8);
                    plug.TableXmlFile = plug.SetUpDir.TrimEnd('/') + "/table.xml";
                    plug.TableSqlFile = plug.SetUpDir.TrimEnd('/') + "/init.sql";
                    plug.TableNameList = string.Join(",", tables.ToArray());
                    plug.UpTime = DateTime.Now;
                    new MelnoLia.Basic.BLL.dorbefen_Plug().Update(plug);
                    // info.xml carries the tables to the package that installs the plug-in
                    DataToXml.CDataToXmlFile(new MelnoLia.Basic.BLL.dorbefen_Plug().GetList(" Id=" + plugid + " "), "~" + plug.SetUpDir.TrimEnd('/') + "/info.xml");
                    code = "1";
                    msg = "已保存!";
                }
                catch (Exception ex)
                {
                    EasyLog.WriteLog(ex);
                    code = "0";
                    msg = "保存失败!请查看错误日志";
                }
            }
            context.Response.Write("[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]");
        }
    }
}
