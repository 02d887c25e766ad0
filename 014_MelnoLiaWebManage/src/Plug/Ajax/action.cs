/*
 * Handles the plug-in manager's background requests, picking one routine from the "action" request
 * value. The routines generate add, edit, delete, list and view pages for plug-in tables from
 * templates; uninstall a plug-in; pack it; record an uploaded install package; install it; and
 * delete it. Long-running routines first write a script defining SetProgress, then flush one call
 * per step so a parent frame can show progress. Short routines answer with a one-element JSON
 * array holding code and msg. Install works in the tem folder under the plug-in root: it empties
 * tem, fills it from the zip, then moves it to the plug-in's own folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic;
using MelnoLia.Data.Model;
using ICSharpCode.SharpZipLib.Zip;
using MelnoLia.Utility.Data;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Parse;

namespace MelnoLia.Web.Manage.Plug.Ajax
{
    using BLL = MelnoLia.Basic.BLL;
public class action : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty or unrecognised action leaves the response body empty.
        string Action = xytools.url_get("action");
        if (string.IsNullOrEmpty(Action) == false)
        {
            switch (Action)
            {
                case "GenerateCode":
                    GenerateCode();
                    break;    
                case "xiezai":
                    XieZai();
                    break;
                case "PlugPack":
                    PlugPack();
                    break;
                case "wirte_setupplug":
                    WirteSetUpPlug();
                    break;
                case "actionsetup":
                    ActionSetUp();
                    break;
                 case "del_setuppacktem":
                    DelSetUpPack();
                    break;
                default: break;
            }
        }
    }
  /// <summary>
  /// 生成代码
  /// </summary>
    protected void GenerateCode()
    {
        string tableList = xytools.url_get("HiddenField_SelectTables");//选择的表
        string code_type= xytools.url_get("ck_action");
        string templet = xytools.url_get("sel_tem");
        string plug = xytools.url_get("hidPlug");//插件英文名称
        string plugid = xytools.url_get("hidPlugId");//插件id
        StringBuilder sb = new StringBuilder();
        // The page runs inside a frame. This helper forwards each step's current and total counts
        // to parent.ThisProgress.
        sb.Append(" <script>function SetProgress(current,itemcount){");
        sb.Append("if(window.parent!=null){");
        sb.Append("parent.ThisProgress(current,itemcount);}");
        sb.Append("}</script>");
        Response.Write(sb.ToString());

        string[] TableArr = tableList.Split(',');
        foreach (string mTable in TableArr)
        {
            if(string.IsNullOrEmpty(mTable))continue;
            // A table whose output folder would not lie under ~/plug/ is skipped silently, so a
            // name containing path parts writes nothing.
            if (!IsUnderPlugFolder(plug, mTable)) continue;
            BodyInfo xBody = new BodyInfo();

            // The first cell of the first row of the column info becomes the key field. A table
            // that yields no rows here makes Rows[0] throw, which ends the whole request.
            DataTable client_dt=BasicServer.GetColumsInfoByTableName(mTable);//获取表结构

            string mKey=SafeConvert.ToString(client_dt.Rows[0][0]);
            // The copy keeps the first row for templates that need every column. It is taken
            // before RemoveAt, so only "tables" loses that row.
            xBody.StandbyDataTable.Add("table_ele", client_dt.Copy());
            client_dt.Rows.RemoveAt(0);
            xBody.StandbyDataTable.Add("tables", client_dt);
            xBody.Q_keyArry.Add("{dy:plugname}", plug);
            xBody.Q_keyArry.Add("{dy:tablename}", mTable);
            xBody.Q_keyArry.Add("{dy:keyfield}", mKey);
            string[] action = code_type.Split(',');

            #region 代码操作
            // Each selected code type writes its files under ~/plug/{plug}/{table}/ and then
            // flushes one progress call. For example, type 1 for plug "news" and table "news_item"
            // writes add.html and add.aspx into ~/plug/news/news_item/.
            foreach (string ck in action)
            {
                if(string.IsNullOrEmpty(ck))continue;
                switch (ck)
                {
                    case "1"://添加
                        string htmlstring = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_add.html")
                            , xBody);
                        string aspxstring = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_add_aspx.html")
                            , xBody);
                        string filepath = Server.MapPath(string.Format("~/plug/{0}/{1}/add.html", plug, mTable));
                        string aspxpath = Server.MapPath(string.Format("~/plug/{0}/{1}/add.aspx", plug, mTable));
                        PrileNorIo.CreateHtml(htmlstring, filepath);
                        PrileNorIo.CreateHtml(aspxstring, aspxpath);

                        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}');", "1", "2") + "</script>");
                        Response.Flush();
                        break;
                    case "2"://修改
                     // The edit page's HTML is copied from its template as read, with no
                     // placeholders filled. Only the aspx is parsed with xBody.
                     string htmlstring_edit = DistillData.GetHtmlByTamPath(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_edit.html"));
                        string aspxstring_edit = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_edit_aspx.html")
                            , xBody);
                        string filepath_edit = Server.MapPath(string.Format("~/plug/{0}/{1}/edit.html", plug, mTable));
                        string aspxpath_edit = Server.MapPath(string.Format("~/plug/{0}/{1}/edit.aspx", plug, mTable));
                        PrileNorIo.CreateHtml(htmlstring_edit, filepath_edit);
                        PrileNorIo.CreateHtml(aspxstring_edit, aspxpath_edit);

                        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}');", "2", "2") + "</script>");
                        Response.Flush();
                         break;
                    case "3": //删除

                        string aspxstring_del = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_del_aspx.html")
                            , xBody);
                     
                        string aspxpath_del = Server.MapPath(string.Format("~/plug/{0}/{1}/del.aspx", plug, mTable));
                        PrileNorIo.CreateHtml(aspxstring_del, aspxpath_del);

                        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}');", "1", "2") + "</script>");
                        Response.Flush();
                        break;
                    case "4": //分页列表
                        string htmlstring_list = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_list.html")
                            , xBody);
                        string aspxstring_list = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_list_aspx.html")
                            , xBody);

                        string filepath_list = Server.MapPath(string.Format("~/plug/{0}/{1}/list.html", plug, mTable));
                        string aspxpath_list = Server.MapPath(string.Format("~/plug/{0}/{1}/list.aspx", plug, mTable));

                        StringBuilder td_list = new StringBuilder();
                        // The list template's {temdata:start1} and {temdata:end1} markers are
                        // replaced by a datalist block. It selects every row of the table, newest
                        // id first, 20 per page.
                        td_list.AppendFormat("<!--temr--><datalist sql=\"select * from {0} order by id desc\" table=\"{0}\" page=\"on\" ", mTable);
                        td_list.Append(" linage=\"20\" msg=\"nodata\" pagehtml=\"no\" > ");

                        StringBuilder end_list = new StringBuilder();
                        end_list.Append("</datalist><!--endtemr-->");

                        StringBuilder li = new StringBuilder(htmlstring_list);
                        li.Replace("{temdata:start1}", td_list.ToString());
                        li.Replace("{temdata:end1}", end_list.ToString());

                        PrileNorIo.CreateHtml(li.ToString(), filepath_list);

                        PrileNorIo.CreateHtml(aspxstring_list, aspxpath_list);

                        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}');", "2", "2") + "</script>");
                        Response.Flush();
                         break;
                    case "5":
                        string htmlstring_view = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_view.html")
                            , xBody);
                        string aspxstring_view = ParseHTML.GetTemToParse(Server.MapPath("~/Manage/Plug/_tem/prilenor-basic/_view_aspx.html")
                            , xBody);
                        string filepath_view = Server.MapPath(string.Format("~/plug/{0}/{1}/view.html", plug, mTable));
                        string aspxpath_view = Server.MapPath(string.Format("~/plug/{0}/{1}/view.aspx", plug, mTable));
                        StringBuilder td_view = new StringBuilder();
                        // {dy:data-id} is written literally into the view tag, so it stays a
                        // placeholder in the generated page instead of being filled now.
                        td_view.AppendFormat("<!--temr--><view sql=\"select * from {0} where id={1} \" table=\"{0}\"  > ", mTable,"{dy:data-id}");

                        StringBuilder end_view = new StringBuilder();
                        end_view.Append("</view><!--endtemr-->");

                        StringBuilder view = new StringBuilder(htmlstring_view);
                        view.Replace("{temdata:start1}", td_view.ToString());
                        view.Replace("{temdata:end1}", end_view.ToString());

                        PrileNorIo.CreateHtml(view.ToString() , filepath_view);
                        PrileNorIo.CreateHtml(aspxstring_view, aspxpath_view);
                        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}');", "2", "2") + "</script>");
                        Response.Flush();
                        break;
                    default: break;

                }//switch end
            }//foreach end
            #endregion
        }//tables end
    }
    private bool IsUnderPlugFolder(string plug, string table)
    {
        try
        {
            // Both paths are made absolute, so "..", "." and mixed separators are resolved before
            // comparing. baseDir ends in exactly one separator, so a folder like "~/plug2/" cannot
            // pass as "~/plug/".
            string baseDir = System.IO.Path.GetFullPath(Server.MapPath("~/plug/")).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string dir = System.IO.Path.GetFullPath(Server.MapPath(string.Format("~/plug/{0}/{1}/", plug, table)));
            // The length test rejects a result equal to ~/plug/ itself, e.g. empty plug and table
            // names. Any exception while mapping, such as from an invalid path, also yields false.
            return dir.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) && dir.Length > baseDir.Length;
        }
        catch (Exception)
        {
            return false;
        }
    }
        /// <summary>
        /// 卸载插件
        /// </summary>
    protected void XieZai()
    {
        string code = "0";
        string msg = "未处理,请查看日志原因";
        // An id that SafeConvert.ToInt turns into 0 is answered as a parameter error before
        // anything is looked up.
        int plugid = SafeConvert.ToInt(xytools.url_get("id"));
        if (plugid != 0)
        {
            dorbefen_Plug plugmodel = new dorbefen_Plug();
            plugmodel = new BLL.dorbefen_Plug().GetModel(plugid);
            if (plugmodel != null)
            {
                try
                {
                    // Both paths are the plug-in root followed by a stored name. Each is removed
                    // only when the name is non-empty and the mapped path exists as a directory.
                    string pathplug = MelnoLia.Config.Plug.GetPlugFile() + plugmodel.PlugNameEn;
                    string pathplugzip = MelnoLia.Config.Plug.GetPlugFile() + plugmodel.PlugZip;
                    if (!string.IsNullOrEmpty(plugmodel.PlugNameEn))
                    {
                        if (System.IO.Directory.Exists(Server.MapPath(pathplug)))
                        {
                            IO.DeleteFiles(Server.MapPath(pathplug));
                        }
                    }
                    if (!string.IsNullOrEmpty(plugmodel.PlugZip))
                    {
                        if (System.IO.Directory.Exists(Server.MapPath(pathplugzip)))
                        {
                            IO.DeleteFiles(Server.MapPath(pathplugzip));
                        }
                    }
                    //删除SQL表
                    if (!string.IsNullOrEmpty(plugmodel.TableNameList))
                    {
                        List<string> listsql = new List<string>();
                        // Each listed table gets one DROP statement, except names for which
                        // StringIsExistIN(name, "dorbefen_") holds. A ] is doubled inside the
                        // brackets, so "a]b" becomes [a]]b]. All the drops run as one transaction.
                        foreach (string tablename in plugmodel.TableNameList.Split(','))
                        {
                            if (xyStringClass.StringIsExistIN(tablename, "dorbefen_")) continue;//如果是XINYI的表，就不卸载
                            if (!string.IsNullOrEmpty(tablename))
                            {
                                listsql.Add("DROP TABLE  [" + tablename.Replace("]", "]]") + "]");
                            }
                        }
                        MelnoLia.Utility.DbHelperSQL.ExecuteSqlTran(listsql);
                    }

                    // Menu rows and the plug-in record are removed only after files and tables. An
                    // exception at any earlier step leaves these rows in place, is logged and
                    // answers -1, even though some files may already be deleted.
                    MelnoLia.Utility.DbHelperSQL.ExecuteSql("delete from dorbefen_PlugMenu where PlugGuid=@PlugGuid", new System.Data.SqlClient.SqlParameter("@PlugGuid", plugmodel.PlugGuid ?? string.Empty));
                    new MelnoLia.Basic.BLL.dorbefen_Plug().Delete(plugid);
                    code = "1"; msg = "已卸载完成!";
                }
                catch (Exception ex)
                {
                    code = "-1"; msg = "卸载失败!请查看错误日志";
                    MelnoLia.Utility.EasyLog.WriteLog(ex);
                }
            }
            else
            {
                code = "-1"; msg = "为获取插件信息,请确认!";
            }

        }
        else { code = "-1"; msg = "参数错误!"; }
        // msg only ever holds one of the fixed strings above, which go into the JSON text
        // unchanged.
        Response.Write("[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]");
    }
    /// <summary>
    /// 插件打包
    /// </summary>
    protected void PlugPack()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(" <script>function SetProgress(current,itemcount,msg){");
        sb.Append("if(window.parent!=null){");
        sb.Append("parent.ThisProgress(current,itemcount,msg);}");
        sb.Append("}</script>");
        sb.Append(" <script>function setDir(msg){");
        sb.Append("if(window.parent!=null){");
        sb.Append("parent.setDir(msg);}");
        sb.Append("}</script>");
        Response.Write(sb.ToString());
        //打包时初始化
        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}');", "1", "3" ,"正在打包,请不要关闭窗口...") + "</script>");
        Response.Flush();
        //插件打包执行
        int packid = SafeConvert.ToInt(xytools.url_get("plugid"));
        //打包时打包文件
        string msg= MelnoLia.Basic.PlugServer.PlugPack(packid);

        // Steps 2 and 3 are sent only after PlugPack returns, 50 ms apart. PlugPack's return text
        // is then handed to the parent's setDir.
        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}');", "2", "3", "打包已完成...") + "</script>");
        Response.Flush();
        System.Threading.Thread.Sleep(50);
        Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}');", "3", "3", "更新插件信息已完成...") + "</script>");
        Response.Flush();
        System.Threading.Thread.Sleep(50);
        Response.Write("<script>" + string.Format("setDir('{0}');", msg) + "</script>");
        Response.Flush();
    }







    #region 安装相关

    /// <summary>
    /// 写入插件包信息
    /// </summary>
    protected void WirteSetUpPlug()
    {
        // An empty dir produces no response body at all. Otherwise the answer carries code 1 or
        // -1.
        string path = xytools.url_get("dir");
        string code = "0";
        string msg = string.Empty;
        if (!string.IsNullOrEmpty(path))
        { 
            //初始化一条数据信息
            try
            {
                // The mapped package path must lie inside the upload root. Otherwise the
                // ArgumentException goes to the catch below, is logged, and no record is added.
                if (!WebUpLoad.IsInUpLoadDir(Server.MapPath(path))) throw new ArgumentException("安装包不在上传目录: " + path);
                dorbefen_SetUpPack model = new dorbefen_SetUpPack();
                model.AddTime = DateTime.Now;
                model.DirPath = path;
                model.ErrorLog = "初步上传==="+model.AddTime;
                // IsSetUp 0 marks the package as not yet installed. ActionSetUp reads this flag
                // and sets it to 1 on success.
                model.IsSetUp = 0;
                model.SetTime =SafeConvert.ToDateTime("1990-1-1 00:00:00");
                model.SetType = 2;
                new BLL.dorbefen_SetUpPack().Add(model);

                code = "1"; msg = "已上传!";
            }
            catch (Exception ex)
            {
                code = "-1"; msg = "上传错误，请重试!";
                MelnoLia.Utility.EasyLog.WriteLog(ex);
            }
            Response.Write("[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]");
        }
    }
    /// <summary>
    /// 安装包
    /// </summary>
    protected void ActionSetUp()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(" <script>function SetProgress(current,itemcount,msg,code){");
        sb.Append("if(window.parent!=null){");
        sb.Append("parent.ThisProgress(current,itemcount,msg,code);}");
        sb.Append("}</script>");
        Response.Write(sb.ToString());

        int setupid = SafeConvert.ToInt(xytools.url_get("id"));
        dorbefen_SetUpPack model = new dorbefen_SetUpPack();
        model = new BLL.dorbefen_SetUpPack().GetModel(setupid);
        // A package whose record already has IsSetUp 1 is refused with code -1, and nothing is
        // extracted.
        if (model.IsSetUp == 1)
        {
            Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','-1');", "1", "1","已经安装过此包,请先卸载") + "</script>");
            Response.Flush();
        }
        else
        {
        try
        {
            string PakPath =Server.MapPath( model.DirPath);
            //管理文件目录
            string fromPath = PakPath;
            string toPath = Server.MapPath(MelnoLia.Config.Plug.GetPlugFile() + "/tem/");
            // The tem folder is created if missing and then emptied, so files left from an earlier
            // extraction do not mix with this package's files.
            if (!IO.DirectoryIsExists(MelnoLia.Config.Plug.GetPlugFile() + "/tem/"))
            {
            IO.CreateDirectory(MelnoLia.Config.Plug.GetPlugFile() + "/tem/");
            }

            //清空目录
            IO.DeleteFiles(toPath);
            //解压文件
            Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','1');", "1", "4","正在解压...") + "</script>");
            Response.Flush();
            ZipTool ztool = new ZipTool();
            // Steps 1 and 2 of 4 are flushed around the extraction. info.xml, init.sql and
            // menu.xml are then read from the top level of tem.
            ztool.UnZip(fromPath,toPath);
            //读取文件列表
            //info.xml init.sql menu.xml
            Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','1');", "2", "4","正在安装...") + "</script>");
            Response.Flush();

            string toPathfiles = MelnoLia.Config.Plug.GetPlugFile() + "/tem/";

            string info_file = toPathfiles + "info.xml";
            string init_file = toPathfiles + "init.sql";
            string menu_file = toPathfiles + "menu.xml";
            DataTable xmlinfo = XmlToData.CXmlToDataTable(info_file);
            int insertid = 0;//记录写入的插件id
            dorbefen_Plug xplug = new dorbefen_Plug();
            if (xmlinfo != null)
            {
                // Only the first row of info.xml is used. ApiCon is optional, but every other
                // column read here must exist, or the DataRow indexer throws and the install is
                // logged as failed.
                DataRow xrow = xmlinfo.Rows[0];
                xplug.AddTime = DateTime.Now;
                if (xmlinfo.Columns.Contains("ApiCon"))
                {
                    xplug.ApiCon = SafeConvert.ToString(xrow["ApiCon"]);
                }
                xplug.Author = SafeConvert.ToString(xrow["Author"]);
                xplug.Con = SafeConvert.ToString(xrow["Con"]);
                xplug.DefaultPage = SafeConvert.ToString(xrow["DefaultPage"]);
                xplug.DownloadAddress = SafeConvert.ToString(xrow["DownloadAddress"]);
                xplug.HttpUrl = SafeConvert.ToString(xrow["HttpUrl"]);
                xplug.InfoXmlFile = SafeConvert.ToString(xrow["InfoXmlFile"]);
                xplug.IsCertification = SafeConvert.ToInt(xrow["IsCertification"]);
                xplug.IsEdit = SafeConvert.ToInt(xrow["IsEdit"]);
                xplug.IsEnable = SafeConvert.ToInt(xrow["IsEnable"]);
                xplug.IsOfficial = SafeConvert.ToInt(xrow["IsOfficial"]);
                xplug.PlugGuid = SafeConvert.ToString(xrow["PlugGuid"]);
                xplug.PlugIcon = SafeConvert.ToString(xrow["PlugIcon"]);
                xplug.PlugName = SafeConvert.ToString(xrow["PlugName"]);
                xplug.PlugNameEn = SafeConvert.ToString(xrow["PlugNameEn"]);
                xplug.PlugZip = SafeConvert.ToString(xrow["PlugZip"]);
                xplug.PlugZipBulidTime = SafeConvert.ToString(xrow["PlugZipBulidTime"]);
                xplug.SetUpDir = SafeConvert.ToString(xrow["SetUpDir"]);
                xplug.SetUpTime = SafeConvert.ToDateTime(xrow["SetUpTime"]);
                xplug.TableNameList = SafeConvert.ToString(xrow["TableNameList"]);
                xplug.TableSqlFile = SafeConvert.ToString(xrow["TableSqlFile"]);
                xplug.TableXmlFile = SafeConvert.ToString(xrow["TableXmlFile"]);
                xplug.UpTime = SafeConvert.ToDateTime(xrow["UpTime"]);
                insertid = new BLL.dorbefen_Plug().Add(xplug);
            }
            //菜单写入

            int menuid = 0;
            //记录菜单ID
            Dictionary<int, int> menudictionary = new Dictionary<int, int>();
            DataSet menutable = XmlToData.CXmlFileToDataSet(menu_file);
            DataTable menutb = menutable.Tables[0];
            List<dorbefen_PlugMenu> ListPlugMenu = new List<dorbefen_PlugMenu>();
            foreach (DataRow item in menutb.Rows)
            {
                int oldid = 0; int oldmenuid = 0; 
                dorbefen_PlugMenu Plugmenu = new dorbefen_PlugMenu();
                Plugmenu.AddTime = DateTime.Now;
                Plugmenu.Href = SafeConvert.ToString(item["Href"]);
                Plugmenu.MenuId = SafeConvert.ToInt(item["MenuId"]);
                Plugmenu.Name = SafeConvert.ToString(item["Name"]);
                Plugmenu.PlugGuid = SafeConvert.ToString(item["PlugGuid"]);
                Plugmenu.Tax = SafeConvert.ToInt(item["Tax"]);
                // Rows are inserted with the package's own parent ids still in MenuId. If a
                // package Id repeats, its first mapping is kept.
                menuid = new BLL.dorbefen_PlugMenu().Add(Plugmenu);
                Plugmenu.Id = menuid;
                ListPlugMenu.Add(Plugmenu);
                    oldid = SafeConvert.ToInt(item["Id"]);
                     oldmenuid = SafeConvert.ToInt(Plugmenu.MenuId);
                if (!menudictionary.ContainsKey(oldid))
                {
                    menudictionary.Add(oldid, menuid);
                }
            }
            //菜单回写父id
            foreach (dorbefen_PlugMenu m_Plugmenu in ListPlugMenu)
            {
                int getoldid;
                 menudictionary.TryGetValue(SafeConvert.ToInt(m_Plugmenu.MenuId),out getoldid);
                 m_Plugmenu.MenuId = getoldid;
                new BLL.dorbefen_PlugMenu().Update(m_Plugmenu);
            }

            //执行init.sql脚本
            string getsql = DistillData.GetHtmlByTamPath(Server.MapPath(init_file));
            List<string> sqlist = new List<string>();
            // GO separates batches for SQL client tools and is not T-SQL, so the script is split
            // at lines holding only GO with optional spaces. Blank batches are dropped, and the
            // rest run in one transaction.
            foreach (string batch in Regex.Split(getsql, @"^\s*GO\s*$", RegexOptions.Multiline))
            {
                if (!string.IsNullOrWhiteSpace(batch)) sqlist.Add(batch);
            }
            DbHelperSQL.ExecuteSqlTran(sqlist);
            Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','1');", "3", "4","整理安装目录...") + "</script>");
            Response.Flush();

            //整理完目录开始写到IO文件操作
            string movePath = MelnoLia.Config.Plug.GetPlugFile() + "/" + xplug.PlugNameEn;
            if (!IO.DirectoryIsExists(movePath))
            {
                IO.CreateDirectory(movePath);
            }
            //移动
            IO.MoveFolder(Server.MapPath(toPathfiles), Server.MapPath(movePath));

            //写入安装记录
            model.IsSetUp = 1;
            model.ErrorLog = model.ErrorLog+model.ErrorLog+ "\n 已安装成功!==="+DateTime.Now.ToString();
            new BLL.dorbefen_SetUpPack().Update(model);
            Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','1');", "4", "4", "安装已完成...") + "</script>");
            Response.Flush();

            //更新删除
            
            IO.DeleteDirectory(toPath);
        }
        catch (Exception ex)
        {
            // Any failing step lands here. Steps already finished, such as added plug-in and menu
            // records, stay in place. The exception text is appended to the package's ErrorLog and
            // the parent receives code -1.
            MelnoLia.Utility.EasyLog.WriteLog(ex);
            model.ErrorLog = model.ErrorLog + model.ErrorLog +" \n "+ ex.ToString();
            new BLL.dorbefen_SetUpPack().Update(model);
            Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','-1');", "3", "3", "安装错误,请查看日志!") + "</script>");
            Response.Flush();
        
        }
        finally
        { 
        
        }

        }

    }
    /// <summary>
    /// 删除单个SETUPPACK包
    /// </summary>
    protected void DelSetUpPack()
    {
        string code = "0";
        string msg = string.Empty;
        // The answer is written in finally, so a failure still reports code -1 with its message.
        Response.ContentType = "text/json";
        try
        {
            int id = MelnoLia.Utility.SafeConvert.ToInt(MelnoLia.Utility.xytools.url_get("id"));
            dorbefen_SetUpPack model = new dorbefen_SetUpPack();
            model = new BLL.dorbefen_SetUpPack().GetModel(id);
            // A file is deleted only if it has a .zip extension, but the record is removed either
            // way. A missing model makes the DirPath read throw, which is logged and answered as
            // -1.
            string packFile = System.Web.HttpContext.Current.Server.MapPath(model.DirPath);
            if (string.Equals(System.IO.Path.GetExtension(packFile), ".zip", StringComparison.OrdinalIgnoreCase))
            {
                System.IO.File.Delete(packFile);
            }
            new BLL.dorbefen_SetUpPack().Delete(id);
            code = "1";
            msg = "已删除";
        }
        catch (Exception ex)
        {
            MelnoLia.Utility.EasyLog.WriteLog(ex);
            code = "-1";
            msg = "出现错误,请查看日志";
        }
        finally
        { 
        Response.Write("[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]");
        }
    }

    #endregion
}
}
