/*
 * Turns template HTML into a rendered page. GetTemToParse reads a template file and hands it to
 * GetLabel, which finds each <!--temr-->…<!--endtemr--> block and escapes ampersands. GetHtml then
 * walks each block as XML and sends the app, view, datalist, include, plug, nav, cache, loop and
 * loop2 elements to their handlers. Each handler reads its attributes through ReturnTagSql, loads
 * rows from SQL or from a table stored earlier, and fills its inner markup by string replacement
 * of {column}, [Tag:…] and {dorbefen:…} placeholders. BodyInfo carries the state the handlers
 * share: current keys, query replacements, paging settings, language, cached strings and named
 * tables. Tags therefore depend on document order: a tag that stores data must render before the
 * tag that reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;


using MelnoLia.Config;
using MelnoLia.Data;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Parse;
using MelnoLia.Parse.Tools;
namespace MelnoLia.Parse
{
    using Basic = MelnoLia.Config.Basic;
    using BLL = MelnoLia.Basic.BLL;
    using Model = MelnoLia.Data.Model;

    /// <summary>
    /// ParseHTML 的摘要说明
    /// </summary>
    public static  class ParseHTML
    {
        /// <summary>
        /// 参数值
        /// </summary>
        public static string q_page = string.Empty;


        #region app;注入自定义变量
        /// <summary>
        /// 注入自定义变量
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string App(XmlReader xr, BodyInfo binfo)
        {
            // Moves the reader from the subtree's start onto the app element, so ReadInnerXml
            // returns the element's children as raw markup text.
            xr.Read();
            StringBuilder sbRow = new StringBuilder(xr.ReadInnerXml());
            //注入自定义脚本
            AppReplace(ref sbRow, ref binfo);

            // System placeholders were already filled by AppReplace above; only the built-in
            // [Tag:{key}(n)] forms and the query replacements depend on Q_keyArry.
            if (binfo.Q_keyArry != null)
            {
                //替换自带标签
                App_Pare(ref sbRow, binfo);
                //参数替换
                foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                {
                    // Keys are matched as literal text including their braces, for example
                    // "{q_key}", so a template must spell a key exactly as it is stored in
                    // Q_keyArry.
                    sbRow.Replace(item.Key, item.Value);
                }
            }
            // The reader was produced by ReadSubtree in GetHtml; closing it returns the outer
            // reader to the end of this element so GetHtml can continue.
            xr.Close();
            return sbRow.ToString();
        }
        /// <summary>
        /// 替换自带标签[CutString:{q_key}(0)][Esc(1,2):{q_key}(0)]
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static void App_Pare(ref System.Text.StringBuilder str, BodyInfo binfo)
        {

            // Tags are only expanded when the body has both a key id and a key table, so on pages
            // without a current record [Esc:…] text is left in the output untouched.
            if (binfo != null && !string.IsNullOrEmpty(binfo.key_id) && !string.IsNullOrEmpty(binfo.key_table)) //没有为空时
            {

                if (binfo.key_table != "")
                {


                }
                // Finds tags of the form [Tag:{name}(digits)], for example "[Esc:{q_key}(1)]",
                // which gives tag Esc, name q_key and number 1.
                MatchCollection match = Regex.Matches(str.ToString(), @"(\[(\w+):\{(\w.+)\}\((\d+)\)\])");
                foreach (Match item in match)
                {
                    string _tag = string.Empty;
                    string _fildvar = string.Empty;
                    string _num = string.Empty;
                    // The outer pattern wraps the whole tag in its own group, which shifts every
                    // group index by one; re-matching the single tag with an anchored pattern puts
                    // tag, name and number in groups 1 to 3.
                    Match _reg = Regex.Match(item.Value, @"^\[(\w+):\{(\w.+)\}\((\d+)\)\]$");
                    if (_reg.Groups.Count > 0)
                    {
                        _tag = _reg.Groups[1] == null ? string.Empty : _reg.Groups[1].Value.ToString();
                        _fildvar = _reg.Groups[2] == null ? string.Empty : _reg.Groups[2].Value.ToString();
                        _num = _reg.Groups[3] == null ? string.Empty : _reg.Groups[3].Value.ToString();
                    }


                    switch (_tag)
                    {

                        case "CutString":


                            break;
                        case "Esc":
                            if (binfo.Q_keyArry != null)
                            {
                                // The name is looked up as "{name}" in Q_keyArry, so
                                // "[Esc:{q_key}(1)]" needs a "{q_key}" entry; the dictionary
                                // indexer throws if it is missing. The number picks the EscString
                                // mode.
                                str.Replace(item.Value, EscString(binfo.Q_keyArry["{" + _fildvar + "}"].ToString(), int.Parse(_num)));
                            }

                            break;
                        default:
                            break;


                    }
                }
            }


        }
        /// <summary>
        /// 替换自带标签[TagsArry(url:{tags})]、[UrlArry(url:{tags})]、[ResImagesArry:{content}(0)]、[CutString:(url:{tags})(0)]、[Esc(1,2):{q_key}(0)]
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static void App_Pare(ref System.Text.StringBuilder str, BodyInfo binfo, System.Data.DataRow dr)
        {

            // Unlike the two-argument overload, this one runs when key_id and key_table are
            // non-null even if they are empty; only the link placeholders below need a non-empty
            // table.
            if (binfo != null && binfo.key_id != null && binfo.key_table != null) //没有为空时
            {
                //当前列链接
                if (binfo.key_table != "")
                {
                    // The containment check avoids building the link, which reads row columns and
                    // may call ColumnServer, when the placeholder is not present.
                    if (xyStringClass.StringIsExistIN(str.ToString(), "{dorbefen:link}"))
                    {
                        str.Replace("{dorbefen:link}", GetLink(binfo, dr));
                    }
                    //当前自定义列链接
                    if (xyStringClass.StringIsExistIN(str.ToString(), "{dorbefen:cclink}"))
                    {
                        // GetCCLink writes key_table and key_id onto the BodyInfo it is given, so
                        // after this call binfo describes the custom class row and not the
                        // original record.
                        str.Replace("{dorbefen:cclink}", GetCCLink(binfo, dr));
                    }
                    //当前自定义列样式
                    if (xyStringClass.StringIsExistIN(str.ToString(), "{dorbefen:ccstyle}"))
                    {
                        str.Replace("{dorbefen:ccstyle}", GetCCStyle(binfo, dr));
                    }
                }
                // Matches [Tag:{template}{column}], for example
                // "[TagsArry:{/tag.aspx?t=}{Keywords}]". Group 2 is the URL template and group 3
                // the column, which is why _urltem and _fildvar are read in that order below.
                MatchCollection match = Regex.Matches(str.ToString(), @"(\[(\w+):\{(\w?.+)\}\{(\w+)\}\])");
                foreach (Match item in match)
                {
                    string _tag = string.Empty;
                    string _fildvar = string.Empty;
                    string _urltem = string.Empty;
                    Match _reg = Regex.Match(item.Value, @"^\[(\w+):\{(\w?.+)\}\{(\w+)\}\]$");
                    if (_reg.Groups.Count > 0)
                    {
                        _tag = _reg.Groups[1] == null ? string.Empty : _reg.Groups[1].Value.ToString();
                        _urltem = _reg.Groups[2] == null ? string.Empty : _reg.Groups[2].Value.ToString();
                        _fildvar = _reg.Groups[3] == null ? string.Empty : _reg.Groups[3].Value.ToString();
                    }

                    if ( ! dr.Table.Columns.Contains(_fildvar))
                    {
                        break;
                    }
                    switch (_tag)
                    {
                        case "TagsArry":

                            // Each comma-separated value of the column becomes an anchor whose
                            // href is the template followed by the URL-encoded value.
                            str.Replace(item.Value, TagsArry(_urltem, dr[_fildvar ?? ""].ToString()));

                            break;
                        case "UrlArry":
                            // Unlike TagsArry, the template here is a string.Format pattern, and
                            // the encoded value is placed at {0}.
                            str.Replace(item.Value, UrlArry(_urltem, dr[_fildvar ?? ""].ToString()));
                            break;
                        default:
                            break;


                    }
                }

                // Matches [Tag:{column}(digits)], for example "[CutString:{Title}(20)]", which
                // passes the Title value and 20 to xytools.CutString. These tags must be expanded
                // before ForeachDataReplace fills {Title}; otherwise the inner placeholder would
                // already be gone.
                MatchCollection match2 = Regex.Matches(str.ToString(), @"(\[(\w+):\{(\w+)\}\((\d+)\)\])");
                foreach (Match item in match2)
                {
                    string _tag = "";
                    string _fildvar = "";
                    int _num = 0;
                    Match _reg = Regex.Match(item.Value, @"^\[(\w+):\{(\w+)\}\((\d+)\)\]$");
                    if (_reg.Groups.Count > 0)
                    {
                        _tag = _reg.Groups[1] == null ? string.Empty : _reg.Groups[1].Value.ToString();
                        _fildvar = _reg.Groups[2] == null ? string.Empty : _reg.Groups[2].Value.ToString();
                        _num = SafeConvert.ToInt(_reg.Groups[3] == null ? string.Empty : _reg.Groups[3].Value.ToString());
                    }
                    if ( ! dr.Table.Columns.Contains(_fildvar))
                    {
                    }
                    switch (_tag)
                    {
                        case "CutString":
                            // The number goes to xytools.CutString unchanged; what it limits is
                            // decided there.
                            str.Replace(item.Value, xytools.CutString(dr[_fildvar ?? ""].ToString(), _num));
                            break;
                        case "Esc":
                            // The number selects the EscString mode: 1 is URL-encoded and
                            // upper-cased, 2 runs ClearHtml, 3 is a month-day date, 4 runs
                            // GetIpEncrypt, and anything else gives an empty string.
                            str.Replace(item.Value, EscString(dr[_fildvar ?? ""].ToString(), _num));
                            break;

                        case "EscTime":
                            // EscTime parses the column with DateTime.Parse, so a non-date value
                            // throws here.
                            str.Replace(item.Value, EscTime(dr[_fildvar ?? ""].ToString(), _num));
                            break;
                        case "Replace":
                            // A numeric argument such as "[Replace:{Title}(0)]" lands here and
                            // masks the site's configured words. Text arguments are handled by the
                            // third pattern below.
                            str.Replace(item.Value, Replace(dr[_fildvar ?? ""].ToString()));
                            break;
                        case "ResImagesArry":
                            // The index is zero-based: "[ResImagesArry:{Content}(0)]" yields the
                            // first image URL found in the column's HTML.
                            str.Replace(item.Value, ResImagesArry(dr[_fildvar ?? ""].ToString(), _num));
                            break;
                        case "GetRes":
                            // The index is one-based: (1) is the first resource row stored for
                            // this record, and (0) always yields an empty string.
                            str.Replace(item.Value, GetRes(binfo, dr, _fildvar, _num));
                            break;
                        default:
                            break;


                    }
                }
                // Matches [Tag:{column}(text)] where the text starts with a word character and has
                // at least two characters, for example "[Replace:{Title}(old=new)]". Numeric forms
                // were already replaced by the previous pass, so they are gone from the string by
                // now.
                MatchCollection match3 = Regex.Matches(str.ToString(), @"(\[(\w+):\{(\w+)\}\((\w.+)\)\])");
                foreach (Match item in match3)
                {
                    string _tag = "";
                    string _fildvar = "";
                    string _var = "";
                    Match _reg = Regex.Match(item.Value, @"^\[(\w+):\{(\w+)\}\((\w.+)\)\]$");
                    if (_reg.Groups.Count > 0)
                    {
                        _tag = _reg.Groups[1] == null ? string.Empty : _reg.Groups[1].Value.ToString();
                        _fildvar = _reg.Groups[2] == null ? string.Empty : _reg.Groups[2].Value.ToString();
                        _var = _reg.Groups[3] == null ? string.Empty : _reg.Groups[3].Value.ToString();
                    }

                    if ( ! dr.Table.Columns.Contains(_fildvar))
                    {
                        break;
                    }
                    switch (_tag)
                    {
                        case "Replace":


                            // The text in parentheses is a comma list of old=new pairs applied to
                            // the column value in order.
                            str.Replace(item.Value, Replace(dr[_fildvar ?? ""].ToString(), _var));
                            break;

                        default:
                            break;
                    }
                }

            }
        }
        /// <summary>
        /// 替换自带标签[loop](url:{tags})、[CutString:(url:{tags})(0)]、[Esc(1,2):{q_key}(0)],250
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static void Loop_Pare(ref System.Text.StringBuilder str, BodyInfo binfo, System.Data.DataRow dr)
        {

            // Expands only the loop link placeholder. Loop and Loop2 call this for nested loops so
            // that {dorbefen:link:lo} can point at the inner row.
            if (binfo != null && binfo.key_id != null && binfo.key_table != null) //没有为空时
            {
                //当前列链接
                if (xyStringClass.StringIsExistIN(str.ToString(), "{dorbefen:link:lo}"))
                {
                    str.Replace("{dorbefen:link:lo}", GetLink(binfo, dr));
                }


            }
        }

        /// <summary>
        /// 语言文化
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="sbRow"></param>
        /// <param name="dr"></param>
        public static void ForeachDataReplace(Language lang, ref StringBuilder sbRow,  DataColumn dc, DataRow dr)
        {
            // In the default language both {Column} and its lower-case form {column} receive the
            // raw value, so templates may use either spelling.
            if (lang == Basic.DefualtLanguag)
            {
                sbRow.Replace("{" + dc.ColumnName + "}", dr[dc.ColumnName].ToString());
                sbRow.Replace("{" + (dc.ColumnName ).ToLower() + "}", dr[dc.ColumnName].ToString());
            }
            else
            {
                // Translations are expected as extra rows in the same table, carrying FieldName,
                // LanguageType, FieldId and FieldValue columns. Tables without FieldName fall back
                // to the raw value.
                if (dc.Table.Columns.Contains("FieldName"))
                {
                    // Builds a DataTable.Select filter. For column Title, language value 2 and
                    // first column 15, this gives "FieldName='Title' and LanguageType=2 and
                    // FieldId=15". The first column must therefore hold a value that reads as a
                    // number in the filter.
                    DataRow[] childrow = dr.Table.Select(string.Format("FieldName='{0}' and LanguageType={1} and FieldId={2}", dc.ColumnName, (int)lang, dr[0].ToString()));
                        if (childrow.Length == 0)
                        {
                            sbRow.Replace("{" + dc.ColumnName + "}", dr[dc.ColumnName].ToString());
                            sbRow.Replace("{" + (dc.ColumnName).ToLower() + "}", dr[dc.ColumnName].ToString());
                        }
                        else
                        {
                            // When several translation rows match, the first one returned by
                            // Select wins.
                            sbRow.Replace("{" + dc.ColumnName + "}", childrow[0]["FieldValue"].ToString());
                            sbRow.Replace("{" + (dc.ColumnName).ToLower() + "}", childrow[0]["FieldValue"].ToString());
                        }
                }
                else
                {
                    sbRow.Replace("{" + dc.ColumnName + "}", dr[dc.ColumnName].ToString());
                    sbRow.Replace("{" + (dc.ColumnName).ToLower() + "}", dr[dc.ColumnName].ToString());
                }

            }
        }
        /// <summary>
        /// 语言文化
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="dr"></param>
        /// <param name="dc"></param>
        public static string ForeachDataReturn(Language lang, DataRow dr,DataColumn dc )
        {
            // Same lookup as ForeachDataReplace, but returns the value. In a non-default language
            // on a table without a FieldName column it returns an empty string rather than the raw
            // value.
            string val = string.Empty;
            if (lang == Basic.DefualtLanguag)
            {
                val = dr[dc.ColumnName].ToString();
            }
            else
            {
                if (dc.Table.Columns.Contains("FieldName"))
                {
                    DataRow[] childrow = dr.Table.Select(string.Format("FieldName='{0}' and LanguageType={1} and FieldId={2}", dc.ColumnName, (int)lang, dr[0].ToString()));
                    if (childrow.Length == 0)
                    {
                        val = dr[dc.ColumnName].ToString();
                    }
                    else
                    {
                        val = childrow[0]["FieldValue"].ToString();
                    }
                }
            }
            return val;
        }
        /// <summary>
        /// 替换<body:搜索到的列名/>标签
        /// </summary>
        /// <param name="str"></param>
        /// <param name="binfo"></param>
        /// <param name="ds"></param>
        public static void App_Pare(ref StringBuilder str, BodyInfo binfo, DataSet ds)
        {
            // Uses only the first row of the first table and throws when there are no rows;
            // NavItem and GetView call it only after checking that rows exist.
            DataRow nullrow = ds.Tables[0].Rows[0];
            App_Pare(ref str,binfo, nullrow);
            
        }
        #endregion
        #region include;将{dorbefen:}开头的转为CMS标签
        /// <summary>
        /// 将{dorbefen:}开头的转为CMS标签
        /// </summary>
        /// <param name="str">介绍</param>
        /// <param name="binfo">标签配置</param>
        public static void AppReplace(ref string str, ref BodyInfo binfo)
        {
            // Lets callers holding a plain string reuse the StringBuilder version; the result is
            // written back through the ref parameter.
            StringBuilder htm = new StringBuilder(str);
            AppReplace(ref htm, ref binfo);
            str = htm.ToString();
        }
        /// <summary>
        /// 将{dorbefen:}开头的转为CMS标签
        /// </summary>
        public static void AppReplace(ref StringBuilder html, ref BodyInfo binfo)
        {
            // Removes the trailing slash so that the placeholders below can add their own "/". An
            // application at the site root gives an empty prefix, so {dorbefen:path} becomes ""
            // and {dorbefen:plug} starts with "/".
            string respath = xytools.ApplicationPath().TrimEnd(new char[]{'/'});
            if (respath != null)
            {
                html.Replace("{dorbefen:path}", respath); //资源注入网站相对路径            
                // Configured folders may be written as "~/Plug/"; trimming '~', then leading '/',
                // then trailing '/' turns that into "Plug", giving respath + "/Plug".
                html.Replace("{dorbefen:plug}", respath + "/" + MelnoLia.Config.Plug.GetPlugFile().TrimStart(new char[] { '~' }).TrimStart(new char[] { '/' }).TrimEnd(new char[] { '/' }));
                // {dorbefen:tem} is always rooted at "/" without the application prefix, while
                // {dorbefen:pathtem} includes it.
                html.Replace("{dorbefen:tem}", "/" + MelnoLia.Config.Template.TemplatePath.TrimStart(new char[] { '~' }).TrimStart(new char[] { '/' }).TrimEnd(new char[] { '/' }));
                html.Replace("{dorbefen:pathtem}", respath + "/" + MelnoLia.Config.Template.TemplatePath.TrimStart(new char[] { '~' }).TrimStart(new char[] { '/' }).TrimEnd(new char[] { '/' }));
                html.Replace("{uc:path}", respath + "/" + MelnoLia.Config.PelraVio.PelraVioDir);
                html.Replace("{uc:pathtem}", respath + "/" + MelnoLia.Config.PelraVio.PelraVioDir + "/" +MelnoLia.Config.PelraVio.PelraVioTem);
                html.Replace("{uc:dir}", MelnoLia.Config.PelraVio.PelraVioDir);
                html.Replace("{uc:temdir}", MelnoLia.Config.PelraVio.PelraVioTem);
                html.Replace("{uc:temdefault}", MelnoLia.Config.PelraVio.PelraVioTemDefault);

                // The current template folder comes from the body's template group guid, then from
                // the site's configured template group, and otherwise from a fixed message text
                // placed in the path.
                if (!string.IsNullOrEmpty(binfo.CurrentTemplateGroupGuid))
                {
                    html.Replace("{dorbefen:currtem}", "/" + MelnoLia.Config.Template.TemplatePath.TrimStart(new char[] { '~' }).TrimStart(new char[] { '/' }).TrimEnd(new char[] { '/' }) + "/" + binfo.CurrentTemplateGroupGuid);
                }
                else if (!string.IsNullOrEmpty(MelnoLia.Config.SiteInfo.GetSiteInfo().TemplateGroup))
                {
                    html.Replace("{dorbefen:currtem}", "/" + MelnoLia.Config.Template.TemplatePath.TrimStart(new char[] { '~' }).TrimStart(new char[] { '/' }).TrimEnd(new char[] { '/' }) + "/" + MelnoLia.Config.SiteInfo.GetSiteInfo().TemplateGroup);
                }
                else
                {
                    html.Replace("{dorbefen:currtem}", "/" + MelnoLia.Config.Template.TemplatePath.TrimStart(new char[] { '~' }).TrimStart(new char[] { '/' }).TrimEnd(new char[] { '/' }) + "/未获取当前模板集guid");
                }
            }
            // In Show mode the placeholder becomes the requested URL; in every other mode it
            // becomes "/index.aspx".
            html.Replace("{dorbefen:currenturl}", binfo.ParseTemAction == ParseEnum.ParseTemAction.Show ? xyurl.GetCurrURL() : "/index.aspx");

            // These site values come from Basic.GetModelSiteInfo on every call, and each is
            // replaced wherever its placeholder occurs.
            html.Replace("{dorbefen:sitelogo}", Basic.GetModelSiteInfo.SiteLogo);
            html.Replace("{dorbefen:sitename}", Basic.GetModelSiteInfo.SiteName);
            html.Replace("{dorbefen:domain}", Basic.GetModelSiteInfo.SiteUrl);
            html.Replace("{dorbefen:copyright}", Basic.GetModelSiteInfo.Copyright);
            html.Replace("{dorbefen:dossier}", Basic.GetModelSiteInfo.Dossier);
            // The version placeholder is filled with a fixed string.
            html.Replace("{dorbefen:version}", "3.1.3");
            // Uses the server's local time in the current culture's default format.
            html.Replace("{dorbefen:time}", DateTime.Now.ToString());

            if (binfo != null && binfo.key_id != null && binfo.key_id != "") //没有为空时
            {
                html.Replace("{dorbefen:key_id}", binfo.key_id);
            }
            if (binfo != null && binfo.key_table != null && binfo.key_table != "") //没有为空时
            {
                html.Replace("{dorbefen:key_table}", binfo.key_table);
            }
            // GetPosition is only called when the page text actually contains the placeholder,
            // because it resolves the class id and builds a path through ColumnServer.
            if (xytools.DataIsNoNull(new object[] { binfo, binfo.key_id, binfo.key_table }))
            {
                if (xyStringClass.StringIsExistIN(html.ToString(), "{dorbefen:position}"))
                {
                    html.Replace("{dorbefen:position}", GetPosition(binfo));
                }
            }


            if (xyStringClass.StringIsExistIN(html.ToString(), "{dorbefen:classtopid}"))
            {
                // GetColumTopId goes through GetClassId, which calls int.Parse on key_id, so
                // key_id must be numeric whenever this placeholder is present.
                html.Replace("{dorbefen:classtopid}", GetColumTopId(binfo).ToString());
            }
            // {dorbefen:q_key} stays in the output when the body has no q_key.
            if (binfo != null && binfo.q_key != null && binfo.q_key != "") //没有为空时
            {
                html.Replace("{dorbefen:q_key}", binfo.q_key);
            }


        }
        #endregion
        #region dataList;数据列表解析标签
        /// <summary>
        /// 数据列表解析标签
        /// 标签格式：<xycl:datalist id="" ></xycl:datalist> 
        /// </summary>
        public static string GetDataList(XmlReader xr, ref BodyInfo binfo)
        {
            // itemnum and itemindex are the optional start values for the {itemNum} and {itemInex}
            // row counters.
            string itemnum = string.Empty;//编号
            string itemindex = string.Empty;//递减
            xr.Read();
            StringBuilder sbAllRow = new StringBuilder();//存储全部
            // Must run after xr.Read so that the reader sits on the datalist element whose
            // attributes are read. It may also fill binfo.PageObj when page="on".
            TagSql tagsql = ReturnTagSql(xr,ref binfo);
            if (!string.IsNullOrEmpty(xr.GetAttribute("itemnum"))) //相关设置
            {
                itemnum = xr.GetAttribute("itemnum");//编号
            }
        
            if (!string.IsNullOrEmpty(xr.GetAttribute("itemindex"))) //相关设置
            {
                itemindex = xr.GetAttribute("itemindex");//递减
            }
            // Stored before paging because Page reads CurrentTagSql.ConvertRowToColumn, and GetRes
            // and GetCCStyle read the tag's table and tree style from it.
            binfo.CurrentTagSql = tagsql;
            DataSet ds = new DataSet();
            string pagehtml = string.Empty;
            BodyInfo.Repeate.PageAttribute pageFY = binfo.PageObj;
            // Paging needs page="on" (any case) and a linage value. With a sql attribute, the
            // custom SQL is paged; otherwise PageObj's table, sort and where are paged.
            if (!string.IsNullOrEmpty(tagsql.Page) && tagsql.Page.ToLower() == "on" && !string.IsNullOrEmpty(tagsql.Linage))
            {
                if (string.IsNullOrEmpty(binfo.PageObj.Where))
                {
                }
                if (!string.IsNullOrEmpty(tagsql.Sql))
                {
                    Page(tagsql.Sql, binfo, pageFY, ref  ds, ref  pagehtml);
                }
                else
                {
                    Page(binfo, pageFY, ref  ds, ref  pagehtml);
                }
            }
            else
            {
                // A source attribute names a table that an earlier tag stored under its dydata
                // name; the table is filtered, cut to top and sorted in memory instead of being
                // queried again.
                if (!string.IsNullOrEmpty(tagsql.Source))
                {
                    if (binfo.StandbyDataTable.Count > 0 && binfo.StandbyDataTable.ContainsKey(tagsql.Source))
                    {
                        if (binfo.StandbyDataTable.ContainsKey(tagsql.Source) && binfo.StandbyDataTable[tagsql.Source] != null && binfo.StandbyDataTable[tagsql.Source].Rows.Count > 0)
                        {
                            // A table that already belongs to a DataSet is used through that
                            // DataSet; a detached table is copied into a new one.
                            ds = binfo.StandbyDataTable[tagsql.Source].DataSet;
                            if (ds == null)
                            {
                                ds = new DataSet();
                                DataTable dt = binfo.StandbyDataTable[tagsql.Source].Copy();
                                ds.Tables.Add(dt);
                            }
                            if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.Where))
                            {
                                // The where text uses DataTable.Select syntax. Clone copies only
                                // the schema, and ImportRow copies each matching row into the new
                                // table.
                                DataRow[] childrow = ds.Tables[0].Select(tagsql.Where);
                                DataTable newdt = ds.Tables[0].Clone();
                                foreach (DataRow row in childrow)
                                {
                                    newdt.ImportRow(row);
                                }
                                if (newdt != null)
                                {
                                    ds = new DataSet();
                                    ds.Tables.Add(newdt);
                                }
                            }

                            // A top value that converts to a non-zero integer keeps only that many
                            // rows through DBTools.SelectTop; an empty or non-numeric top leaves
                            // all rows.
                            if (xytools.StringToInt(tagsql.Top, 0) != 0)
                            {
                                DataTable dt = DBTools.SelectTop(int.Parse(tagsql.Top), ds.Tables[0]).Copy();
                                ds = new DataSet();
                                ds.Tables.Add(dt);
                            }
                            if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.PageSort))
                            {
                                DataTable dt = ds.Tables[0].Copy();
                                // Sorting goes through the DefaultView, and ToTable materialises
                                // the sorted order, because Rows of the table itself keep
                                // insertion order.
                                dt.DefaultView.Sort = tagsql.PageSort;
                                ds = new DataSet();
                                ds.Tables.Add(dt.DefaultView.ToTable());
                            }
                        }
                    }
                   
                }

                // When both source and sql are given, the query result replaces whatever the
                // source branch produced.
                if (!string.IsNullOrEmpty(tagsql.Sql))
                {
                    ds = DbHelperSQL.Query(tagsql.Sql);
                }
            }
            // ConvertRowToColumnIsA is set by Page once it has pivoted the data, which stops the
            // pivot from being applied a second time here.
            if (!string.IsNullOrEmpty(tagsql.ConvertRowToColumn) && !tagsql.ConvertRowToColumnIsA)
            {
                DataTable dtdd = DBTools.ConvertRowToColumns(ds.Tables[0], tagsql.ConvertRowToColumn);
                ds = new DataSet();
                ds.Tables.Add(dtdd);
            }
            // The row template is read once, and system placeholders are filled once before the
            // row loop, so every row starts from the same prepared text.
            string xml = xr.ReadInnerXml();
            AppReplace(ref xml,ref binfo);
          
            StringBuilder sbPager = new StringBuilder();
            string strnormal = string.Empty;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The first tag that stores a dydata name keeps it; later tags using the same name
                // do not overwrite the stored table.
                if (!string.IsNullOrEmpty(tagsql.DyData) && ! binfo.StandbyDataTable.ContainsKey(tagsql.DyData))
                {
                    binfo.StandbyDataTable.Add(tagsql.DyData, ds.Tables[0]);
                }
                if (!string.IsNullOrEmpty(tagsql.Page) )
                {
                    sbPager.Append(xml);
                    // In paged mode the "{page}{/page}" marker is removed from each row template;
                    // the pager HTML is appended after all rows instead.
                    strnormal = xml.Replace("{page}{/page}", string.Empty);//清空分页字符
                }
                StringBuilder sbPageRow = new StringBuilder();

                int _newitemnum = 0;
                int _newitemindex = 0;
                _newitemnum = SafeConvert.ToInt(itemnum);
                _newitemindex = SafeConvert.ToInt(itemindex);
                // Resolved once for the tag and used as key_table for every row, which is what
                // GetLink and GetCCStyle switch on.
                string tabledic = DBTools.SelTable(tagsql.Table);
                Dictionary<string, string> RepeateDic = new Dictionary<string, string>();//?重复文章的
                 #region [循环]
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Rows are de-duplicated on the first column only in a non-default language,
                    // where translation rows share an id. With ids 5, 5, 6 a translated page
                    // renders 5 and 6, while the default language renders all three.
                    if (binfo.Language != Basic.DefualtLanguag && RepeateDic.ContainsKey(dr[0].ToString()))
                    {
                        continue;
                    }
                    else if ( ! RepeateDic.ContainsKey(dr[0].ToString()))
                    {
                        RepeateDic.Add(dr[0].ToString(), dr[0].ToString());
                    }
                    StringBuilder sbRow = new StringBuilder();
                    if (!string.IsNullOrEmpty(tagsql.Page) )
                    {
                        sbRow.Append(strnormal);
                    }
                    else
                    {
                        sbRow.Append(xml);
                    }
                    //替换自定义参数
                    if (binfo != null && binfo.Q_keyArry != null)
                    {
                        //替换自定义参数
                        foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                        {
                            sbRow.Replace(item.Key, item.Value);
                        }
                    }

                    if (binfo != null && !string.IsNullOrEmpty(tagsql.Table))
                    {
                        //替换自带参数
                        BodyInfo _binfo = new BodyInfo();
                        // Row keys are set on the object returned by Clone, and the outer key
                        // becomes the parent, so link and style helpers see the current row
                        // alongside the record the page belongs to.
                        _binfo = binfo.Clone();
                        _binfo.key_table = tabledic;
                        _binfo.key_id = dr[0].ToString();
                        _binfo.parent_key_id = binfo.key_id;
                        _binfo.parent_key_table = binfo.key_table;
                        // Runs before the column loop so that tags such as [CutString:{Title}(20)]
                        // still find their {Title} inside the brackets.
                        App_Pare(ref sbRow, _binfo, dr);
                    }

                    foreach (DataColumn dc in ds.Tables[0].Columns)//参数替换
                    {
                        //根据语言文化
                        ForeachDataReplace(binfo.Language, ref sbRow, dc, dr);
                    }

                    // itemNum is advanced before it is written and itemInex after. With both start
                    // values at "0", rows show itemNum 1, 2, 3 and itemInex 0, 1, 2.
                    _newitemnum++;
                    sbRow.Replace("{itemNum}", _newitemnum.ToString()); //item编号
                    sbRow.Replace("{itemInex}", _newitemindex.ToString()); //item递减显示
                    _newitemindex++;
                    if (!string.IsNullOrEmpty(tagsql.Page))
                    {
                        sbPageRow.Append(sbRow.ToString());
                    }
                    else
                    {
                        sbAllRow.Append(sbRow.ToString());
                    }
                }
                #endregion
                
                if (!string.IsNullOrEmpty(tagsql.Page) )
                {
                    // Paged rows are collected separately and then appended followed by the pager
                    // HTML, so the pager always comes after the last row.
                    sbAllRow.Append(sbPageRow.ToString()); //对被分页部分进行重组
                    if (!string.IsNullOrEmpty(tagsql.PageHtml))//?当页面色
                    {
                        // pagehtml="yes" writes the pager inline. Any other non-empty value stores
                        // it under "pagehtml" in StringCache, so that a later cache tag can place
                        // it.
                        if (tagsql.PageHtml == "yes")
                        {
                            sbAllRow.Append(pagehtml);//实时分页
                        }
                        else
                        {
                            binfo.StringCache.Add("pagehtml", pagehtml);
                        }
                    }
                    else
                    {
                        sbAllRow.Append(pagehtml);//实时分页
                    }
                }

            }
            else
            {
               
                // With no rows the msg text is written, following the same inline-or-cache choice
                // as the pager, under the key "msghtml".
                if (!string.IsNullOrEmpty(tagsql.MsgHtml))
                {
                    if (tagsql.MsgHtml == "yes")
                    {
                        sbAllRow.Append(tagsql.Msg);
                    }
                    else
                    {
                        binfo.StringCache.Add("msghtml", tagsql.Msg);
                    }
                }
                else
                {
                    sbAllRow.Append(tagsql.Msg);
                }
            }
            xr.Close();
            return sbAllRow.ToString();
        }
        #endregion
        #region page;在项目已经定义ds的情况下
        /// <summary>
        /// 数据分页，自定义sql ok
        /// </summary>
        /// <returns></returns>
        /// 
        public static void Page(string mysql, BodyInfo info, BodyInfo.Repeate.PageAttribute pFY, ref DataSet ds, ref string pagehtml)
        {
            // Defaults to page 1 when PagCur is empty or does not convert; the page size comes
            // from PageLinage, which ReturnTagSql copies from the linage attribute.
            int intpage = 1;//当前页码　
            int pageSize = int.Parse(pFY.PageLinage);
            int intPageCount = 0;//总页数
            int intRecordCount = 0;
            if (!string.IsNullOrEmpty(pFY.PagCur))
            {
                intpage = xytools.StringToInt(pFY.PagCur, 1);
            }

            PageDataSet pd = new PageDataSet();
            // For a row-to-column pivot, the whole result is fetched as one page of up to 150000
            // rows, because paging must happen after the pivot changes the row count.
            if (!string.IsNullOrEmpty(info.CurrentTagSql.ConvertRowToColumn))
            {
                intpage = 1;
                pageSize = 150000;
            }
            ds = pd.PageDataSetBySql(mysql, intpage, pageSize, ref intPageCount, ref intRecordCount);
            if (!string.IsNullOrEmpty(info.CurrentTagSql.ConvertRowToColumn))
            {
                info.CurrentTagSql.ConvertRowToColumnIsA = true;
                 pageSize = int.Parse(pFY.PageLinage);
                 intpage = xytools.StringToInt(pFY.PagCur, 1);
                DataTable dtdd = DBTools.ConvertRowToColumns(ds.Tables[0], info.CurrentTagSql.ConvertRowToColumn);
               
                 // The pivoted table is paged in memory with the real page size and page number
                 // restored just above.
                 DataTable dt2 = DBTools.GetPagedTable(dtdd, intpage, pageSize);
                 ds = new DataSet();
                 ds.Tables.Add(dt2);
                 intRecordCount = dtdd.Rows.Count;
                 // Page count is the ceiling of records over page size: 23 records at 10 per page
                 // give 2 plus a remainder step of 1, so 3 pages.
                 int intTemp = intRecordCount / pageSize;
                 int tx;
                  if (intRecordCount % pageSize == 0) tx = 0; else tx = 1;
                  intPageCount = intTemp + tx;
                
            }

         
            // Build mode produces static-file links (PageLabelBuild, with the special page-one
            // URL); all other modes use the dynamic URL pattern.
            if (info.ParseTemAction == ParseEnum.ParseTemAction.Build)
            {
                pagehtml = PageLabelBuild(pFY,intPageCount);
            }
            else
            {
                pagehtml = PageLabel(pFY,intPageCount);
            }
           
        }
        /// <summary>
        /// 数据分页，标签配置 ok
        /// </summary>
        /// <returns></returns>
        /// 
        public static void Page(BodyInfo info, BodyInfo.Repeate.PageAttribute pFY, ref DataSet ds, ref string pagehtml)
        {
            int intPageCount = 0;//总页数
            int intRecordCount = 0;

            PageDataSet pd = new PageDataSet();
            // Unlike the SQL overload, PagCur is read with int.Parse here, so an empty or
            // non-numeric current page throws instead of falling back to 1.
            ds = pd.AppPageDataSet(pFY.TableName, pFY.PageFildSort, int.Parse(pFY.PageLinage), int.Parse(pFY.PagCur), pFY.Where, ref intPageCount, ref intRecordCount);
            if (info.ParseTemAction == ParseEnum.ParseTemAction.Build)
            {
                pagehtml = PageLabelBuild(pFY, intPageCount);
            }
            else
            {
                pagehtml = PageLabel(pFY, intPageCount);
            }
        }

        /// <summary>
        /// ok
        /// </summary>
        /// <param name="pFY"></param>
        /// <param name="PageCount"></param>
        /// <returns></returns>
        public static string PageLabel(BodyInfo.Repeate.PageAttribute pFY,int PageCount)
        {
            // PageUrl carries a "$page$" token that is replaced by each page number, for example
            // "/list.aspx?p=$page$".
            string posturl = pFY.PageUrl;
            string pageshowfl = pFY.PageShowFL;
            string pageshowgo = pFY.PageShowGo;




            int intPage = xytools.StringToInt(pFY.PagCur, 1);//当前页码
            StringBuilder sb = new StringBuilder();

            sb.Append("<div align='center'><div class='viciao'>");
            //屏幕宽度有限，页数当大于一定数量时显示
            int _pagecount = 10;
            // Shows at most ten number links; with fewer pages, the window is the page count.
            if (PageCount < 10)
            {
                _pagecount = PageCount;
            }
            // The window starts half its width before the current page. With 30 pages and page 14
            // it starts at 9 and shows 9 to 18.
            int _pnum = intPage - _pagecount / 2;
            #region 页码
            if (pageshowfl == "1")
            {
                string newurl = posturl.Replace("$page$", "1");
                // Labels are wrapped in <language> tags so that GetTemToParse can translate them
                // on non-default-language pages.
                sb.Append("<a href='" + newurl + "'><language>首页</language></a>");

            }

            if (intPage != 1)
            {
                string newurl = posturl.Replace("$page$", (intPage - 1).ToString());
                sb.Append("<a href='" + newurl + "'> < <language>上一页</language></a>");
            }
            else
            {
                sb.Append("<span class='disabled'> <  <language>上一页</language></span>");
            }
            #region 页码大于指定值
            // Only when the current page is past the window width does the window slide. Page 7 of
            // 30 shows 1 to 10; page 18 of 20 starts at 13 and stops after 20.
            if (intPage > _pagecount)
            {
                int _pval = _pnum;
                for (int i = 1; i <= _pagecount; i++)
                {
                    if (_pval > PageCount)
                    {
                        break;
                    }
                    if (intPage == _pval)
                    {
                        sb.Append("<span class='current'>" + _pval + "</span>");
                    }
                    else
                    {

                        string newurl = posturl.Replace("$page$", _pval.ToString());
                        sb.Append("<a href='" + newurl + "'>" + _pval + "</a>");
                    }
                    _pval++;
                }
            }
            else
            {
                for (int i = 1; i <= _pagecount; i++)
                {
                    if (intPage == i)
                    {
                        sb.Append("<span class='current'>" + i + "</span>");
                    }
                    else
                    {
                        string newurl = posturl.Replace("$page$", i.ToString());
                        sb.Append("<a href='" + newurl + "'>" + i + "</a>");
                    }
                }
            }
            #endregion
            // The next link is omitted on the last page. There, a plain current span is written
            // instead, unless the only page is page 1.
            if (intPage != PageCount)
            {
                string newurl = posturl.Replace("$page$", (intPage + 1).ToString());
                sb.Append("<a href='" + newurl + "'><language>下一页</language>  > </a>");
            }
            else
            {
                if (intPage != 1)
                {

                    sb.Append("<span class='current'><language>末页</language></span>");
                }
            }
            if (pageshowfl == "1")
            {
                // The last-page link appears only when pageshowfl is "1" and there is more than
                // one page.
                if (PageCount > 1)
                {
                    string newurl = posturl.Replace("$page$", PageCount.ToString());

                    sb.Append("<a href='" + newurl + "'><language>尾页</language></a>");
                }
            }
            #endregion

            if (pageshowgo == "1")
            {
                //原生动态分页标签
                string[] temp = xyStringClass.Split(posturl.ToString(), "$page$");
                string posturl_temp_a = string.Empty;
                string posturl_temp_b = string.Empty;
                if (temp != null)
                {
                    if (temp.Length == 1)
                    {
                        posturl_temp_a = temp[0].ToString();
                    }
                    if (temp.Length >= 2)
                    {
                        posturl_temp_a = temp[0].ToString();
                        posturl_temp_b = temp[1].ToString();
                    }
                }
                StringBuilder sbNumPage = new StringBuilder();
                sbNumPage.Append("<script>");
                sbNumPage.Append("function xycjs_goskip()");
                sbNumPage.Append("{");
                sbNumPage.Append("var xycobj=document.getElementById('xycpscode');");
                sbNumPage.Append("window.location='" + posturl_temp_a.ToString() + "'+xycobj.value+'" + posturl_temp_b.ToString() + "';");
                sbNumPage.Append("}");
                sbNumPage.Append("</script>");
                // The script looks the box up by the id xycpscode, so the input and the function
                // must keep matching ids.
                sbNumPage.Append("<input class='pskip_code' type='text' value='' style='width:35px;vertical-align:middle;' id='xycpscode' />");
                sbNumPage.Append("<a href=\"#\" OnClick='xycjs_goskip();'>GO</a>");
                sb.Append(sbNumPage.ToString());
            }
            sb.Append("</div></div>");


            return sb.ToString();
        }
        /// <summary>
        /// 分页(地址,当前页,总页数), the form the older list pages call
        /// </summary>
        public static string PageLabel(string PageUrl, int PagCur, int PageCount)
        {
            // Only the URL and current page are set; show-first-last and go-box settings keep
            // whatever the PageAttribute constructor gives them.
            BodyInfo.Repeate.PageAttribute pFY = new BodyInfo.Repeate.PageAttribute();
            pFY.PageUrl = PageUrl;
            pFY.PagCur = PagCur.ToString();
            return PageLabel(pFY, PageCount);
        }
        /// <summary>
        ///  生成分页 ok
        /// </summary>
        /// <param name="pFY"></param>
        /// <param name="PageCount"></param>
        /// <returns></returns>
        public static string PageLabelBuild(BodyInfo.Repeate.PageAttribute pFY, int PageCount)
        {
            // PageDefaultUrl is the address used for page 1 in generated files, for example an
            // index file in place of the numbered pattern.
            string posturldefault = pFY.PageDefaultUrl;
            string posturl = pFY.PageUrl;
            int intPage = xytools.StringToInt(pFY.PagCur, 1);//当前页码
            string pageshowfl = pFY.PageShowFL;
            string pageshowgo = pFY.PageShowGo;
            StringBuilder sb = new StringBuilder();
            sb.Append("<div align='center'><div class='viciao'>");
            //屏幕宽度有限，页数当大于一定数量时显示
            int _pagecount = 10;
            if (PageCount < 10)
            {
                _pagecount = PageCount;
            }
            int _pnum = intPage - _pagecount / 2;

            #region 页码
            if (pageshowfl == "1")
            {
                string newurl = posturl.Replace("$page$", "1");
                // Each page-one link is redirected to PageDefaultUrl through IsDefaultPage; every
                // other page keeps the "$page$" pattern.
                IsDefaultPage(ref newurl, posturldefault, 1);
                sb.Append("<a href='" + newurl + "'><language>首页</language></a>");
            }

            if (intPage != 1)
            {
                string newurl = posturl.Replace("$page$", (intPage - 1).ToString());
                IsDefaultPage(ref newurl, posturldefault, intPage - 1);
                sb.Append("<a href='" + newurl + "'> < <language>上一页</language></a>");
            }
            else
            {
                sb.Append("<span class='disabled'> <  <language>上一页</language></span>");
            }
            #region 页码大于指定值
            if (intPage > _pagecount)
            {
                int _pval = _pnum;
                for (int i = 1; i <= _pagecount; i++)
                {
                    if (_pval > PageCount)
                    {
                        break;
                    }
                    if (intPage == _pval)
                    {
                        sb.Append("<span class='current'>" + _pval + "</span>");
                    }
                    else
                    {

                        string newurl = posturl.Replace("$page$", _pval.ToString());
                        IsDefaultPage(ref newurl, posturldefault, _pval);
                        sb.Append("<a href='" + newurl + "'>" + _pval + "</a>");
                    }
                    _pval++;
                }
            }
            else
            {
                for (int i = 1; i <= _pagecount; i++)
                {
                    if (intPage == i)
                    {
                        sb.Append("<span class='current'>" + i + "</span>");
                    }
                    else
                    {
                        string newurl = posturl.Replace("$page$", i.ToString());
                        IsDefaultPage(ref newurl, posturldefault, i);
                        sb.Append("<a href='" + newurl + "'>" + i + "</a>");
                    }
                }
            }
            #endregion
            if (intPage != PageCount)
            {
                string newurl = posturl.Replace("$page$", (intPage + 1).ToString());
                IsDefaultPage(ref newurl, posturldefault, intPage + 1);
                sb.Append("<a href='" + newurl + "'><language>下一页</language>  > </a>");
            }
            else
            {
                if (intPage != 1)
                {
                    sb.Append("<span class='current'><language>末页</language></span>");
                }
            }
            if (pageshowfl == "1")
            {
                if (PageCount > 1)
                {
                    string newurl = posturl.Replace("$page$", PageCount.ToString());
                    IsDefaultPage(ref newurl, posturldefault, PageCount);
                    sb.Append("<a href='" + newurl + "'><language>尾页</language></a>");
                }
            }
            #endregion
            if (pageshowgo == "1")
            {
                //原生动态分页标签
                string[] temp = xyStringClass.Split(posturl.ToString(), "$page$");
                string posturl_temp_a = string.Empty;
                string posturl_temp_b = string.Empty;
                if (temp != null)
                {
                    if (temp.Length == 1)
                    {
                        posturl_temp_a = temp[0].ToString();
                    }
                    if (temp.Length >= 2)
                    {
                        posturl_temp_a = temp[0].ToString();
                        posturl_temp_b = temp[1].ToString();
                    }
                }
                StringBuilder sbNumPage = new StringBuilder();
                sbNumPage.Append("<script>");
                sbNumPage.Append("function xycjs_goskip()");
                sbNumPage.Append("{");
                sbNumPage.Append("var xycobj=document.getElementById('xycpscode');");
                sbNumPage.Append("window.location='" + posturl_temp_a.ToString() + "'+xycobj.value+'" + posturl_temp_b.ToString() + "';");
                sbNumPage.Append("}");
                sbNumPage.Append("</script>");
                sbNumPage.Append("<input class='pskip_code' type='text' value='' style='width:35px;vertical-align:middle;' id='xycpscode' />");
                sbNumPage.Append("<a href=\"#\" OnClick='xycjs_goskip();'>GO</a>");
                sb.Append(sbNumPage.ToString());
            }
            sb.Append("</div></div>");
            return sb.ToString();
        }
        private static void IsDefaultPage(ref string newurl, string _defaulturl, int _num)
        {
            // Only page 1 is redirected, and only when a default URL is configured.
            if (_num == 1 && !string.IsNullOrEmpty(_defaulturl))
            {
                newurl = _defaulturl;
            }
        }
        #endregion
        #region  Include;包含文件
        /// <summary>
        /// 包含文件
        /// </summary>
        public static string Include(XmlReader xr, BodyInfo binfo)
        {
            xr.Read();
            StringBuilder sb = new StringBuilder(string.Empty);
            // file names the template to include, mode chooses "include" (raw text) or "com"
            // (parsed text), and bo names a generated output file that is read first if it already
            // exists.
            string V_File = xr.GetAttribute("file");
            string V_Mode = xr.GetAttribute("mode");
            string V_Bo = xr.GetAttribute("bo");
            string vstr = "";
            // Paths are lower-cased and their placeholders filled before MapPath, so the
            // placeholders must be written in lower case.
            V_File = IncludeSystemVar(V_File, binfo);
            V_Bo = IncludeSystemVar(V_Bo, binfo);
            // An existing bo file is returned as it is, without reading or parsing file, so a
            // stale output stays in use until that file is removed.
            if (File.Exists(HttpContext.Current.Server.MapPath(V_Bo)))
            {
                using (System.IO.StreamReader _ssr = new System.IO.StreamReader(HttpContext.Current.Server.MapPath(V_Bo), Encoding.GetEncoding(Basic.Encoding)))
                {
                    vstr = _ssr.ReadToEnd();
                }
            }
            else
            {
                if (!File.Exists(HttpContext.Current.Server.MapPath(V_File)))
                {
                    // A missing template yields an inline not-found message that contains the
                    // path.
                    vstr = "模板:" + V_File + "未找到";
                }
                else
                {
                    if (V_Mode == "include")
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(HttpContext.Current.Server.MapPath(V_File), Encoding.GetEncoding(Basic.Encoding)))
                        {
                            vstr = sr.ReadToEnd();
                        }
                    }
                    if (V_Mode == "com")
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(HttpContext.Current.Server.MapPath(V_File), Encoding.GetEncoding(Basic.Encoding)))
                        {
                            vstr = sr.ReadToEnd();
                        }
                        if (!string.IsNullOrEmpty(vstr))
                        {
                            // Parsing goes back through GetLabel, so an included file may contain
                            // its own temr blocks and tags, including further includes.
                            vstr = GetLabel(vstr,binfo);
                        }
                    }
                    // Writing the result to bo lets later requests take the shortcut at the top. A
                    // mode other than include or com leaves vstr empty, and then nothing is
                    // written.
                    if (!string.IsNullOrEmpty(V_Bo) && !string.IsNullOrEmpty(vstr))
                    {
                        HtmlFile.CreateHtml(vstr, V_Bo);
                    }
                }

            }
            sb.Append(vstr);
            string innerXml = xr.ReadInnerXml();
            if (!string.IsNullOrEmpty(innerXml))
            {
                // Any inner markup of the include element is appended after the file content.
                sb.Append(innerXml);
            }
            xr.Close();
            return sb.ToString();
        }
        /// <summary>
        /// 包含标签注入系统变量
        /// </summary>
        /// <param name="var"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string IncludeSystemVar(string var, BodyInfo binfo)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(var))
            {

                // Lower-casing happens before substitution, so Q_keyArry keys containing capitals
                // will not match here, while substituted values keep their case.
                sb.Append(var.ToLower());
                AppReplace(ref sb, ref binfo);
                if (binfo.Q_keyArry != null)
                {
                    foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                    {
                        sb.Replace(item.Key, item.Value);
                    }
                }
            }
            return sb.ToString();
        }
        #endregion
        #region loop;循环列表一次项
        /// <summary>
        /// 循环列表一次项
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <param name="islo">?是否</param>
        /// <returns></returns>
        public static string Loop(XmlReader xr, BodyInfo binfo, bool islo)
        {
            // Unlike GetDataList, Loop never reads itemnum or itemindex attributes, so both
            // counters start from the converted empty string.
            string itemnum = string.Empty;//编号
            string itemindex = string.Empty;//递减

            XmlDocument xd = new XmlDocument();
            // The subtree is buffered into an XmlDocument and re-read from its text, so the
            // original reader can be closed at once and attributes and inner XML can be read from
            // the copy.
            xd.Load(xr);
            xr.Close();
            XmlReader vxr = XmlReader.Create(new StringReader(xd.OuterXml));
            vxr.Read();
            TagSql tagsql = ReturnTagSql(vxr, ref binfo);
            // dum maps alias names to column names; an alias {Key} is filled from the column whose
            // name equals its value.
            Dictionary<string, string> dum = Function.GetDum(vxr.GetAttribute("dum"));
            // The style attribute is split on '|'. "odd|even" gives "odd" when itemsum is odd and
            // "even" when it is even.
            string[] StyleArry = string.IsNullOrEmpty(vxr.GetAttribute("style")) ? null : vxr.GetAttribute("style").Split('|');
            //相关处理
            StringBuilder sbloop = new StringBuilder("");
            DataSet ds = null;
            if (!string.IsNullOrEmpty(tagsql.Source))
            {
                if (binfo.StandbyDataTable.Count > 0 && binfo.StandbyDataTable.ContainsKey(tagsql.Source))
                {

                    if (binfo.StandbyDataTable.ContainsKey(tagsql.Source) && binfo.StandbyDataTable[tagsql.Source] != null && binfo.StandbyDataTable[tagsql.Source].Rows.Count > 0)
                    {
                        ds = new DataSet();
                        // The stored table is always copied here, so filtering and sorting never
                        // touch the table kept in StandbyDataTable.
                        ds.Tables.Add(binfo.StandbyDataTable[tagsql.Source].Copy());
                        if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.Where))
                        {
                            DataRow[] childrow = ds.Tables[0].Select(tagsql.Where);
                            DataTable newdt = ds.Tables[0].Clone();
                            foreach (DataRow row in childrow)
                            {
                                newdt.ImportRow(row);
                            }
                            if (newdt != null)
                            {
                                ds = new DataSet();
                                ds.Tables.Add(newdt);
                            }
                        }
                        if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.PageSort))
                        {
                            DataTable dt = ds.Tables[0].Copy();
                            dt.DefaultView.Sort = tagsql.PageSort;
                            ds = new DataSet();
                            ds.Tables.Add(dt.DefaultView.ToTable());
                        }
                    }


                }
            }
            // A sql attribute overrides the source result, just as in GetDataList.
            if (!string.IsNullOrEmpty(tagsql.Sql))
            {
                ds = DbHelperSQL.Query(tagsql.Sql);
            }
            // When there are no rows, Loop writes nothing, not even the msg text.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(tagsql.DyData) && ! binfo.StandbyDataTable.ContainsKey(tagsql.DyData))
                {
                    binfo.StandbyDataTable.Add(tagsql.DyData, ds.Tables[0]);
                }
                string xml = vxr.ReadInnerXml();
                int itemsum = 1;
                int _newitemnum = 0;
                int _newitemindex = 0;
                _newitemnum = SafeConvert.ToInt(itemnum);
                _newitemindex = SafeConvert.ToInt(itemindex);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    StringBuilder sbRow = new StringBuilder(xml);
                    //替换自定义参数
                    if (binfo != null && binfo.Q_keyArry != null)
                    {
                        //替换自定义参数
                        foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                        {
                            sbRow.Replace(item.Key, item.Value);
                        }
                    }
                    //替换自带参数
                    BodyInfo _binfo = new BodyInfo();
                    _binfo = binfo.Clone();
                    _binfo.key_table = tagsql.Table; //当前读取表
                    // The field attribute names the id column for this row; when it is missing the
                    // column lookup throws.
                    _binfo.key_id = dr[tagsql.Field].ToString();//当前读取表编号

                    _binfo.parent_key_id = binfo.key_id;
                    _binfo.parent_key_table = binfo.key_table;
                    App_Pare(ref sbRow, _binfo, dr);
                    // Top-level loop tags pass false, and nested loops pass true, so
                    // {dorbefen:link:lo} is only filled inside nested loops.
                    if (islo)//判断是否解析<loop/>
                    {
                        Loop_Pare(ref sbRow, _binfo, dr);
                    }
                    if (StyleArry != null)
                    {
                        //替换样式表
                        sbRow.Replace("{nav_style}", StyleArry[itemsum % 2 == 0 ? 1 : 0].ToString());
                    }
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {

                        #region 解析自定义标签
                        //根据语言文化
                        ForeachDataReplace(binfo.Language, ref sbRow, dc, dr);
                        foreach (KeyValuePair<string, string> item in dum)//参数替换
                        {
                            if (item.Value == dc.ColumnName)
                            {
                                if (binfo.Language == Basic.DefualtLanguag)
                                {
                                    sbRow.Replace("{" + item.Key + "}", dr[dc.ColumnName].ToString());
                                }
                                else
                                {
                                    if (dc.Table.Columns.Contains("FieldName"))
                                    {
                                        DataRow[] childrow = dr.Table.Select(string.Format("FieldName='{0}' and LanguageType={1} and FieldId={2}", dc.ColumnName, (int)binfo.Language, dr[0].ToString()));
                                            if (childrow.Length == 0)
                                            {
                                                sbRow.Replace("{" + item.Key + "}", dr[dc.ColumnName].ToString());
                                                sbRow.Replace("{" + (item.Key).ToLower() + "}", dr[dc.ColumnName].ToString());
                                            }
                                            else
                                            {
                                                sbRow.Replace("{" + item.Key + "}", childrow[0]["FieldValue"].ToString());
                                                sbRow.Replace("{" + (item.Key).ToLower() + "}", childrow[0]["FieldValue"].ToString());
                                            }
                                    }
                                }
                            }
                        }
                        #endregion 解析自定标签
                        // Advances once per column, not once per row, so the style chosen for the
                        // next row depends on how many columns the table has.
                        itemsum++;
                    }
                    #region 解析嵌套
                    // Row values are already substituted at this point, so a nested block can
                    // carry parent values into its own SQL attributes before it is parsed.
                    string _proloopStr = LoopBody(sbRow.ToString());
                    if (!string.IsNullOrEmpty(_proloopStr))
                    {
                        XmlReader vproxr = XmlReader.Create(new StringReader(_proloopStr));
                        vproxr.Read();
                        // binfo is passed by ref, so paging settings that ReturnTagSql writes for
                        // the nested tag land on the outer BodyInfo.
                        TagSql _tagsql = ReturnTagSql(vproxr,  ref binfo);
                        BodyInfo _binfonew = new BodyInfo();
                        _binfonew = binfo.Clone();
                        _binfonew.key_table = _tagsql.Table; //当前读取表
                        if (dr.Table.Columns.Contains(_tagsql.Field) && dr[_tagsql.Field] != null)
                        {
                            _binfonew.key_id = dr[_tagsql.Field].ToString();//当前读取表编号
                        }
                        else
                        {
                            // "-999" marks a nested key that could not be read from the parent
                            // row.
                            _binfonew.key_id = "-999";
                        }
                        if (dr.Table.Columns.Contains(tagsql.Field) && dr != null)
                        {
                            // The parent row's own id becomes q_key, which ReturnTagSql
                            // substitutes for {q_key} in the nested tag's sql, where and pagesort.
                            _binfonew.q_key = dr[tagsql.Field].ToString();
                        }
                        else
                        {
                            _binfonew.key_id = "-999";
                        }
                        _binfonew.parent_key_id = binfo.key_id;
                        _binfonew.parent_key_table = _binfonew.key_table;
                        string piRow = Loop(vproxr, _binfonew, true);
                        // Only the inner text is replaced; the <!--lo#N--> markers stay in the
                        // output.
                        sbRow.Replace(_proloopStr, piRow);
                    }
                    #endregion
                    _newitemnum++;
                    sbRow.Replace("{itemNum}", _newitemnum.ToString()); //item编号
                    sbRow.Replace("{itemInex}", _newitemindex.ToString()); //item递减显示
                    _newitemindex++;
                    sbloop.Append(sbRow);
                }
            }
            return sbloop.ToString();
        }
        /// <summary>
        /// 循环标签中嵌套的<!--lo#-->
        /// </summary>
        /// <param name="cbody"></param>
        /// <returns></returns>
        public static string LoopBody(string cbody)
        {
            string strRowFile = string.Empty;
            // Nested blocks are marked <!--lo#N-->…<!--endlo#N--> with N from 1 to 6. The lazy
            // match stops at the first end marker with the same N.
            Regex reg = new Regex(String.Format(@"<!--lo#{0}-->([\w\W]*?)<!--endlo#{0}-->", 1));
            MatchCollection matchCol = reg.Matches(cbody);
            int ky = 2;
            // Tries N = 1 first, then 2 to 6 until a level has matches. Text that contains only
            // lo#3 markers is found on the third try.
            while (matchCol.Count <= 0)
            {
                if (ky > 6)
                {
                    break;
                }
                else
                {
                    Regex regex = new Regex(String.Format(@"<!--lo#{0}-->([\w\W]*?)<!--endlo#{0}-->", ky));
                    matchCol = regex.Matches(cbody);
                }
                ky++;
            }
            foreach (Match iMatch in matchCol)
            {
                // With several blocks at one level, only the last one's content is returned.
                strRowFile = iMatch.Groups[1].Value;
            }
            return strRowFile;
        }
        #endregion
        #region loop2
        /// <summary>
        /// Renders like Loop. The difference is nesting: every &lt;!--lo#1--&gt; block is expanded
        /// through LoopBody2 and recursion, instead of the single block that LoopBody returns.
        /// </summary>
        public static string Loop2(XmlReader xr, BodyInfo binfo, bool islo)
        {
            string itemnum = string.Empty;//编号
            string itemindex = string.Empty;//递减

            XmlDocument xd = new XmlDocument();
            xd.Load(xr);
            xr.Close();
            XmlReader vxr = XmlReader.Create(new StringReader(xd.OuterXml));
            vxr.Read();
            TagSql tagsql = ReturnTagSql(vxr,ref binfo);
            Dictionary<string, string> dum = Function.GetDum(vxr.GetAttribute("dum"));
            string[] StyleArry = string.IsNullOrEmpty(vxr.GetAttribute("style")) ? null : vxr.GetAttribute("style").Split('|');
            //相关处理
            StringBuilder sbloop = new StringBuilder("");
            DataSet ds = null;
            if (!string.IsNullOrEmpty(tagsql.Source))
            {
                if (binfo.StandbyDataTable.Count > 0 && binfo.StandbyDataTable.ContainsKey(tagsql.Source))
                {

                    if (binfo.StandbyDataTable.ContainsKey(tagsql.Source) && binfo.StandbyDataTable[tagsql.Source] != null && binfo.StandbyDataTable[tagsql.Source].Rows.Count > 0)
                    {
                        ds = new DataSet();
                        ds.Tables.Add(binfo.StandbyDataTable[tagsql.Source].Copy());
                        if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.Where))
                        {
                            DataRow[] childrow = ds.Tables[0].Select(tagsql.Where);
                            DataTable newdt = ds.Tables[0].Clone();
                            foreach (DataRow row in childrow)
                            {
                                newdt.ImportRow(row);
                            }
                            if (newdt != null)
                            {
                                ds = new DataSet();
                                ds.Tables.Add(newdt);
                            }
                        }
                        if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.PageSort))
                        {
                            DataTable dt = ds.Tables[0].Copy();
                            dt.DefaultView.Sort = tagsql.PageSort;
                            ds = new DataSet();
                            ds.Tables.Add(dt.DefaultView.ToTable());
                        }
                    }


                }
            }
            if (!string.IsNullOrEmpty(tagsql.Sql))
            {
                ds = DbHelperSQL.Query(tagsql.Sql);
            }
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(tagsql.DyData) && !binfo.StandbyDataTable.ContainsKey(tagsql.DyData))
                {
                    binfo.StandbyDataTable.Add(tagsql.DyData, ds.Tables[0]);
                }
                string xml = vxr.ReadInnerXml();
                int itemsum = 1;
                int _newitemnum = 0;
                int _newitemindex = 0;
                _newitemnum = SafeConvert.ToInt(itemnum);
                _newitemindex = SafeConvert.ToInt(itemindex);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    StringBuilder sbRow = new StringBuilder(xml);
                    //替换自定义参数
                    if (binfo != null && binfo.Q_keyArry != null)
                    {
                        //替换自定义参数
                        foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                        {
                            sbRow.Replace(item.Key, item.Value);
                        }
                    }
                    //替换自带参数
                    BodyInfo _binfo = new BodyInfo();
                    _binfo = binfo.Clone();
                     _binfo.key_table = tagsql.Table; //当前读取表
                    _binfo.key_id = dr[tagsql.Field].ToString();//当前读取表编号
                    _binfo.parent_key_id = binfo.key_id;
                    _binfo.parent_key_table = binfo.key_table;
                    App_Pare(ref sbRow, _binfo, dr);
                    if (islo)//判断是否解析<loop/>
                    {
                        Loop_Pare(ref sbRow, _binfo, dr);
                    }
                    if (StyleArry != null)
                    {
                        //替换样式表
                        sbRow.Replace("{nav_style}", StyleArry[itemsum % 2 == 0 ? 1 : 0].ToString());
                    }
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {

                        #region 解析自定义标签
                        //根据语言文化
                        ForeachDataReplace(binfo.Language, ref sbRow, dc, dr);
                        foreach (KeyValuePair<string, string> item in dum)//参数替换
                        {
                            if (item.Value == dc.ColumnName)
                            {
                                if (binfo.Language == Basic.DefualtLanguag)
                                {
                                    sbRow.Replace("{" + item.Key + "}", dr[dc.ColumnName].ToString());
                                }
                                else
                                {
                                    if (dc.Table.Columns.Contains("FieldName"))
                                    {
                                        DataRow[] childrow = dr.Table.Select(string.Format("FieldName='{0}' and LanguageType={1} and FieldId={2}", dc.ColumnName,(int)binfo.Language, dr[0].ToString()));
                                            if (childrow.Length == 0)
                                            {
                                                sbRow.Replace("{" + item.Key + "}", dr[dc.ColumnName].ToString());
                                                sbRow.Replace("{" + (item.Key).ToLower() + "}", dr[dc.ColumnName].ToString());
                                            }
                                            else
                                            {
                                                sbRow.Replace("{" + item.Key + "}", childrow[0]["FieldValue"].ToString());
                                                sbRow.Replace("{" + (item.Key).ToLower() + "}", childrow[0]["FieldValue"].ToString());
                                            }
                                    }
                                }
                            }
                        }
                        #endregion 解析自定标签
                        itemsum++;
                    }

                    #region 解析嵌套
                    LoopBody2(ref sbRow,binfo, dr, tagsql);
                    #endregion
                    _newitemnum++;
                    sbRow.Replace("{itemNum}", _newitemnum.ToString()); //item编号
                    sbRow.Replace("{itemInex}", _newitemindex.ToString()); //item递减显示
                    _newitemindex++;
                    sbloop.Append(sbRow);
                }
            }
            return sbloop.ToString();
        }
        /// <summary>
        /// 循环标签中嵌套的<!--lo#-->
        /// </summary>
        /// <param name="cbody"></param>
        /// <returns></returns>
        public static string LoopBody2(ref StringBuilder cbody,BodyInfo binfo, DataRow dr, TagSql ts)
        {
            string strRowFile = string.Empty;
            string cbodyValue = cbody.ToString();
            // Only level 1 markers are searched. Matches come from a snapshot of the text taken
            // before any replacement.
            Regex reg = new Regex(String.Format(@"<!--lo#{0}-->([\w\W]*?)<!--endlo#{0}-->", 1));
            MatchCollection matchCol = reg.Matches(cbodyValue);
            foreach (Match iMatch in matchCol)
            {
                strRowFile = iMatch.Groups[1].Value;
                if (!string.IsNullOrEmpty(strRowFile))
                {
                    // Each block's content must be a single XML element whose attributes describe
                    // the nested tag.
                    XmlReader vproxr = XmlReader.Create(new StringReader(strRowFile));
                    vproxr.Read();
                    TagSql _tagsql = ReturnTagSql(vproxr, ref binfo);
                    BodyInfo _binfonew = new BodyInfo();
                    _binfonew = binfo.Clone();
                    _binfonew.key_table = _tagsql.Table; //当前读取表
                    if (dr.Table.Columns.Contains(_tagsql.Field) && dr[_tagsql.Field] != null)
                    {
                        _binfonew.key_id = dr[_tagsql.Field].ToString();//当前读取表编号
                    }
                    else
                    {
                        _binfonew.key_id = "-999";
                    }
                    if (dr.Table.Columns.Contains(ts.Field) && dr != null)
                    {
                        _binfonew.q_key = dr[ts.Field].ToString();
                    }
                    else
                    {
                        _binfonew.key_id = "-999";
                    }
                    _binfonew.parent_key_id = binfo.key_id;
                    _binfonew.parent_key_table = _binfonew.key_table;
                    // Recursion goes back into Loop2 with islo true, so nested rows fill
                    // {dorbefen:link:lo} and may expand their own lo#1 blocks.
                    string piRow = Loop2(vproxr, _binfonew, true);
                    // StringBuilder.Replace swaps every occurrence of this text, so identical
                    // blocks are all filled with the same rendering.
                    cbody.Replace(strRowFile, piRow);
                }
                
            }
            // Returns the raw content of the last block, not its rendering; the rendered text is
            // written into cbody.
            return strRowFile;
        }
        #endregion
        #region nav;导航
        /// <summary>
        /// 导航标签
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string Nav(XmlReader xr, BodyInfo binfo)
        {
            XmlDocument xd = new XmlDocument();
            xd.Load(xr);
            xr.Close();
            XmlReader vxr = XmlReader.Create(new StringReader(xd.OuterXml));
            vxr.Read();
            TagSql tagsql = ReturnTagSql(vxr, ref binfo);
            Dictionary<string, string> dum = Function.GetDum(vxr.GetAttribute("dum"));
            string[] StyleArry = string.IsNullOrEmpty(vxr.GetAttribute("style")) ? null : vxr.GetAttribute("style").Split('|');
            //相关处理
            StringBuilder sb = new StringBuilder();
             DataSet ds = null;
             if (!string.IsNullOrEmpty(tagsql.Source))
             {
                 // The stored table's DataSet is used directly, without the where, top and sort
                 // steps that GetDataList applies.
                 if (binfo.StandbyDataTable[tagsql.Source] != null)
                 {
                     ds = binfo.StandbyDataTable[tagsql.Source].DataSet;
                 }
             }
             if (!string.IsNullOrEmpty(tagsql.Sql))
             {
                 ds = DbHelperSQL.Query(tagsql.Sql); 
             }
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
               
               
                if ( !string.IsNullOrEmpty(tagsql.DyData) &&  ! binfo.StandbyDataTable.ContainsKey(tagsql.DyData))
                {
                    binfo.StandbyDataTable.Add(tagsql.DyData, ds.Tables[0]);
                }
                string xml = vxr.ReadInnerXml();
                int itemsum = 1;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    StringBuilder sbRow = new StringBuilder(xml);
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {
                        // A BodyInfo for this row is built from the tag's table and field column,
                        // and it carries over only the parse action, not the query replacements or
                        // language.
                        BodyInfo _binfo = new BodyInfo(tagsql.Table, dr[tagsql.Field].ToString());
                        _binfo.ParseTemAction=binfo.ParseTemAction;
                        //替换自带参数
                        App_Pare(ref sbRow, _binfo, dr);
                        //解析自定义标签
                        sbRow.Replace("{" + dc.ColumnName + "}", dr[dc.ColumnName].ToString());

                        if (StyleArry != null)
                        {
                            //替换样式表
                            sbRow.Replace("{nav_style}", StyleArry[itemsum % 2 == 0 ? 1 : 0].ToString());
                        }
                        foreach (KeyValuePair<string, string> item in dum)
                        {
                            if (item.Value == dc.ColumnName)
                            {
                                sbRow.Replace("{" + item.Key + "}", dr[dc.ColumnName].ToString());
                            }
                        }
                        itemsum++;
                    }
                    // The field column must hold an integer, because the id is passed on as int to
                    // the class and item sub-blocks.
                    int _key_id = int.Parse(dr[tagsql.Field].ToString());
                    //目录字标签解析
                    Nav_TClass(ref sbRow, binfo, _key_id);
                    string _normal = Nav_TItem(sbRow.ToString());
                    if (!string.IsNullOrEmpty(_normal))
                    {
                        XmlReader vnormalxr = XmlReader.Create(new StringReader(_normal));
                        vnormalxr.Read();
                        TagSql _tagsql = ReturnTagSql(vnormalxr, ref binfo);
                        // The nav row id becomes key_id for the item tag, so its sql can reference
                        // the parent nav row as {key_id}.
                        BodyInfo _binfo = new BodyInfo(_tagsql.Table, _key_id.ToString());
                        _binfo.ParseTemAction=binfo.ParseTemAction;
                        string pi = NavItem(vnormalxr, _binfo);
                        sbRow.Replace(_normal, pi);
                    }
                    sb.Append(sbRow);
                }
            }
            else
            {
                sb.Append(tagsql.Msg);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 导航栏目
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string NavItem(XmlReader xr, BodyInfo binfo)
        {
            XmlDocument xd = new XmlDocument();
            xd.Load(xr);
            xr.Close();
            XmlReader vxr = XmlReader.Create(new StringReader(xd.OuterXml));
            vxr.Read();
            //解析导航项
            StringBuilder sb = new StringBuilder("");
            TagSql tagsql = ReturnTagSql(vxr, ref binfo);
            Dictionary<string, string> dum = Function.GetDum(vxr.GetAttribute("dum"));
            // The sql has already had {key_id} replaced by ReturnTagSql with the parent nav id;
            // only the first returned row is used.
            DataSet ds = DbHelperSQL.Query(tagsql.Sql);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                string xml = vxr.ReadInnerXml();
                StringBuilder sbRow = new StringBuilder(xml);

                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (binfo != null)
                    {   //替换自带参数
                        // Runs once per column, always against the first row; later passes only
                        // find placeholders that earlier replacements exposed.
                        App_Pare(ref sbRow, binfo, ds);

                    }
                    if (binfo != null && binfo.Q_keyArry != null)
                    {
                        //替换自带参数
                        App_Pare(ref sbRow, binfo);
                        //替换自定义参数
                        foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                        {
                            sbRow.Replace(item.Key, item.Value);
                        }


                    }
                    foreach (KeyValuePair<string, string> item in dum)
                    {
                        if (item.Value == dc.ColumnName)
                        {
                            sbRow.Replace("{" + item.Key + "}", ds.Tables[0].Rows[0][dc.ColumnName].ToString());
                        }
                    }
                    BodyInfo _binfo = new BodyInfo(tagsql.Table, ds.Tables[0].Rows[0][tagsql.Field].ToString());
                    _binfo.ParseTemAction = binfo.ParseTemAction;

                    if (xyStringClass.StringIsExistIN(sbRow.ToString(), "{dorbefen:nav_item_link}"))
                    {
                        // The item link is built for the first row, from the tag's table and field
                        // column.
                        sbRow.Replace("{dorbefen:nav_item_link}", GetLink(_binfo, ds.Tables[0].Rows[0]));
                    }

                    sbRow.Replace("{" + dc.ColumnName + "}", ds.Tables[0].Rows[0][dc.ColumnName].ToString());
                }
                sb.Append(sbRow);
            }
            else
            {
                sb.Append(tagsql.Msg);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 解析导航栏目
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string NavClass(XmlReader xr, BodyInfo binfo)
        {
            XmlDocument xd = new XmlDocument();
            xd.Load(xr);
            xr.Close();
            XmlReader vxr = XmlReader.Create(new StringReader(xd.OuterXml));
            vxr.Read();
            //解析导航项
            StringBuilder sb = new StringBuilder("");
            TagSql tagsql = ReturnTagSql(vxr ,ref binfo);
            Dictionary<string, string> dum = Function.GetDum(vxr.GetAttribute("dum"));
            DataSet ds = DbHelperSQL.Query(tagsql.Sql);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                string xml = vxr.ReadInnerXml();
                // Only the text between {loop} and {/loop} is repeated per row; text outside it is
                // written once.
                string strloop = Nav_Class_LoopStr(xml);
                StringBuilder sbShow = new StringBuilder("");
                string strShow = "";
                int indexShow = 0;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    indexShow++;
                    StringBuilder sbRow = new StringBuilder(strloop);
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {
                        //替换列链接
                        BodyInfo _binfo = new BodyInfo(tagsql.Table, dr[tagsql.Field].ToString());
                        _binfo.ParseTemAction=binfo.ParseTemAction;
                        App_Pare(ref sbRow, _binfo, dr);
                        if (xyStringClass.StringIsExistIN(sbRow.ToString(), "{dorbefen:nav_class_link}"))
                        {
                            sbRow.Replace("{dorbefen:nav_class_link}", GetLink(_binfo, dr));
                        }
                        //解析自定义标签
                        sbRow.Replace("{" + dc.ColumnName + "}", dr[dc.ColumnName].ToString());
                        // {i} is a one-based row index: three rows give 1, 2 and 3.
                        sbRow.Replace("{i}", indexShow.ToString());
                        foreach (KeyValuePair<string, string> item in dum)
                        {
                            if (item.Value == dc.ColumnName)
                            {
                                sbRow.Replace("{" + item.Key + "}", dr[dc.ColumnName].ToString());
                            }
                        }
                    }//for
                     sbShow.Append(sbRow.ToString());
                }
                // The whole {loop}…{/loop} span, markers included, is replaced by the concatenated
                // rows.
                strShow = xml.Replace("{loop}" + strloop + "{/loop}", sbShow.ToString());
                sb.Append(strShow);
            }
            else
            {
                sb.Append(tagsql.Msg);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 对导航中的链接拼图
        /// </summary>
        /// <param name="cbody"></param>
        /// <returns></returns>
        public static string Nav_TItem(string cbody)
        {
            string _item = string.Empty;
            // Returns the content of the last <!--dorbefen:item--> block, or an empty string when
            // there is none.
            Regex reg = new Regex(@"<!--dorbefen:item-->([\w\W]*?)<!--dorbefen:enditem-->");
            MatchCollection matchCol = reg.Matches(cbody);
            foreach (Match iMatch in matchCol)
            {
                _item = iMatch.Groups[1].Value;
            }
            return _item;
        }
        /// <summary>
        ///  对导航中的<!--dorbefen:class-->进行解析
        /// </summary>
        /// <param name="sbRow"></param>
        /// <param name="binfo"></param>
        /// <param name="key_id"></param>
        public static void Nav_TClass(ref StringBuilder sbRow, BodyInfo binfo, int key_id)
        {
            string _item = string.Empty;
            Regex reg = new Regex(@"<!--dorbefen:class-->([\w\W]*?)<!--dorbefen:endclass-->");
            // Matches come from a snapshot of the row, so each class block is rendered from its
            // original text even after earlier blocks have been replaced.
            MatchCollection matchCol = reg.Matches(sbRow.ToString());
            foreach (Match iMatch in matchCol)
            {


                _item = iMatch.Groups[1].Value;

                if (!string.IsNullOrEmpty(_item))
                {
                    XmlReader vClassItemxr = XmlReader.Create(new StringReader(_item));
                    vClassItemxr.Read();
                    TagSql _tagsql = ReturnTagSql(vClassItemxr,   ref binfo);
                    BodyInfo _binfo = new BodyInfo(_tagsql.Table, key_id.ToString());
                    _binfo.ParseTemAction=binfo.ParseTemAction;
                    // The class tag receives the nav row's id as key_id, so its sql can list the
                    // classes under that row.
                    string _item_value = NavClass(vClassItemxr, _binfo);
                    sbRow.Replace(_item, _item_value);
                }
            }
        }
        /// <summary>
        ///  对导航中的<{loop}{/loop}>进行解析
        /// </summary>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static string Nav_Class_LoopStr(string cl)
        {
            string _item = "";
            // In .NET patterns a brace not followed by a count is literal, so "{loop}" matches the
            // text itself.
            Regex reg = new Regex(@"{loop}([\w\W]*?){/loop}");
            MatchCollection matchCol = reg.Matches(cl);
            foreach (Match iMatch in matchCol)
            {
                // With several loop blocks, only the last one's content is returned.
                _item = iMatch.Groups[1].Value; //取得第二个分 组，你也可以使用 []]
            }
            return _item;
        }
        #endregion
        #region Html
        /// <summary>
        /// 解析模板标签
        /// ?html 解析模板文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetTemToParse(string path, BodyInfo binfo)
        {
            string vhtml = string.Empty;
            StringBuilder sbhtml = new StringBuilder();
            DateTime d1 = DateTime.Now;
            if (System.IO.File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding(Basic.Encoding)))
                {
                    vhtml = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                    // Tag rendering, entity restoring and marker removal run in this order;
                    // restoring entities first would feed raw '&' back into the XML parse.
                    sbhtml.Append(GetLabel(vhtml,binfo)); //开始解析html
                    ReplaceSift(ref sbhtml);
                    BuildCopyright(ref sbhtml, ref binfo); //生成版权格式，放在模版最后面
                    if (binfo.Language != Basic.DefualtLanguag) //不是默认语言文化，执行语言文化
                    {
                        StringBuilder sp = new StringBuilder(path.ToString());
                        // Turns a physical path into a virtual one for the template lookup. With
                        // MapPath("~/") equal to "C:\site\", "C:\site\tem\a.html" becomes
                        // "~/tem/a.html".
                        sp.Replace(System.Web.HttpContext.Current.Server.MapPath("~/"), "~\\").Replace("\\", "/");
                        int templateId = TemplateServer.GetTemIdByTemPath(sp.ToString());
                        MelnoLia.BLL.dorbefen_TemplateLanguage bllTempLanguage = new MelnoLia.BLL.dorbefen_TemplateLanguage();
                        List<Model.dorbefen_TemplateLanguage> liltmlt = new List<Model.dorbefen_TemplateLanguage>();
                        liltmlt = bllTempLanguage.GetModelList("TemId=" + templateId);
                        SetLanguageTem(ref sbhtml, liltmlt, binfo.Language);
                        // <language> markers are removed only for non-default languages; in the
                        // default language they stay in the output.
                        sbhtml.Replace("<language>", string.Empty);
                        sbhtml.Replace("</language>", string.Empty);
                    }
                } //end using

            }
            else
            {
                // A missing template still returns a page, made of a message followed by the path.
                sbhtml.Append("模板页不存在或路径不正确!" + path);
            }
            // Appends an HTML comment with the time spent, measured from before the file was read.
            sbhtml.AppendLine(string.Format("<!--cd:{0}-->", DateTime.Now.Subtract(d1).Milliseconds.ToString()));
            return sbhtml.ToString();
        }
        /// <summary>
        /// 模板语言文化设定
        /// </summary>
        /// <param name="html"></param>
        /// <param name="mltList"></param>
        /// <param name="currLanguage"></param> 
        public static void SetLanguageTem(ref StringBuilder html, List<Model.dorbefen_TemplateLanguage> mltList, Language currLanguage)
        {
            Regex reg = new Regex(@"<language>([\w\W]*?)</language>");
            MatchCollection matchCol = reg.Matches(html.ToString());
            string xyclBody = string.Empty;
            string tempBody = string.Empty;

            foreach (Match iMatch in matchCol)
            {
                xyclBody = iMatch.Groups[1].Value; //取得第二个分 组，你也可以使用 []
                // Translations are found by their Chinese text. A label without a configured entry
                // becomes "no config".
                Model.dorbefen_TemplateLanguage mtl = mltList.Find(mtlModel => mtlModel.ChineseValue == xyclBody);
                if (mtl != null)
                {
                    switch (currLanguage)
                    {
                        case Language.CN:
                            tempBody = xyclBody;
                            break;
                        case Language.CT:
                            tempBody = mtl.TraditionalChineseValue;
                            break;
                        case Language.EN:
                            tempBody = mtl.EnglishValue;
                            break;
                        case Language.JT:
                            tempBody = mtl.JapaneseValue;
                            break;
                        case Language.KR:
                            tempBody = mtl.KoreanValue;
                            break;
                        case Language.Other:
                            tempBody = mtl.OtherValue;
                            break;
                    }
                }
                else
                {
                    tempBody = "no config";
                }
                // StringBuilder.Replace changes every occurrence of the label text in the page,
                // inside or outside <language> tags.
                html.Replace(xyclBody, tempBody);
            } //end foreach
        }
        /// <summary>
        /// 在原始的HTML中获取出标签
        /// </summary>
        /// <param name="allHtml"></param>
        /// <returns></returns>
        public static string GetLabel(string allHtml,BodyInfo binfo)
        {
            //类型,比如：nav
            Regex reg = new Regex(@"<!--temr-->([\w\W]*?)<!--endtemr-->");

            // Each <!--temr-->…<!--endtemr--> block is one XML fragment; its inner text is
            // replaced by the rendering, while the markers stay until BuildCopyright removes them.
            MatchCollection matchCol = reg.Matches(allHtml);
            string strLabel = string.Empty;
            string strHtml = string.Empty;
            foreach (Match iMatch in matchCol)
            {
                strLabel = iMatch.Groups[1].Value; //取得第二个分 组，你也可以使用 []
                strLabel = GetXmlSift(strLabel);
                XmlReader xr = XmlReader.Create(new StringReader(strLabel));
                strHtml = GetHtml(xr,ref binfo).ToString();
                allHtml = allHtml.Replace(iMatch.Groups[1].Value, strHtml);
            }
            StringBuilder sb = new StringBuilder(allHtml);
            // System placeholders are filled once over the whole page after all blocks are
            // rendered, so text outside the blocks gets them too.
            AppReplace(ref sb, ref binfo);//自定义系统标签处理
            return sb.ToString();
        }
        public static string GetXmlSift(string xml)
        {
            // Template text may hold raw '&', as in "a=1&b=2", which XmlReader would reject;
            // escaping it lets the fragment parse, and the text node comes back with a plain '&'.
            xml = xml.Replace("&", "&amp;");
            xml = xml.Replace("&lt;", "<");
            xml = xml.Replace("&gt;", ">");
            return xml;
        }
        public static void ReplaceSift(ref StringBuilder str)
        {
            // Restores entity text left in the rendered page. It also runs on tag SQL in
            // ReturnTagSql.
            str.Replace("&amp;", "&");
            str.Replace("&lt;", "<");
            str.Replace("&gt;", ">");
           
        }
        /// <summary>
        /// 解析过滤xml
        /// </summary>
        /// <param name="xr"></param>
        /// <returns></returns>
        private static StringBuilder GetHtml(XmlReader xr, ref BodyInfo binfo)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Each fragment must be well-formed XML with one root element. Otherwise the
                // reader throws, the error text goes to the current response, and the partial
                // output built so far is returned.
                while (xr.Read())
                {
                    // IsStartElement calls MoveToContent, which skips comments and whitespace-only
                    // nodes, so those are not copied to the output.
                    if (xr.IsStartElement() || xr.IsEmptyElement)
                    {
                        // Tag names are matched without regard to case. Each handler gets a reader
                        // limited to its own element, and closing that reader leaves the outer
                        // reader at the element's end.
                        switch (xr.Name.ToLower())
                        {
                            case "app":
                                sb.Append(App(xr.ReadSubtree(), binfo));
                                break;
                            case "view":
                                sb.Append(GetView(xr.ReadSubtree(),ref binfo));
                                break;
                            case "datalist":
                                sb.Append(GetDataList(xr.ReadSubtree(),ref binfo));
                                break;
                            case "include":
                                sb.Append(Include(xr.ReadSubtree(), binfo));
                                break;
                            case "plug":
                                sb.Append(Plug2(xr.ReadSubtree(), binfo));
                                break;
                            case "nav":

                                sb.Append(Nav(xr.ReadSubtree(), binfo));
                                break;
                            case "cache":
                                sb.Append(StringCache(xr.ReadSubtree(), binfo));
                                break;
                            case "loop":

                                sb.Append(Loop(xr.ReadSubtree(), binfo, false));
                                break;
                            case "loop2":

                                sb.Append(Loop2(xr.ReadSubtree(), binfo, false));
                                break;
                            default:

                                // Unknown elements are written back with their attributes in
                                // double quotes. Attribute values are written as read, so the
                                // entities they contained are not re-escaped.
                                if (xr.IsEmptyElement)
                                {
                                    if (xr.HasAttributes)
                                    {
                                        sb.Append("<" + xr.Name);
                                        while (xr.MoveToNextAttribute())
                                            sb.Append(" " + xr.Name + "=\"" + xr.Value + "\"");
                                        sb.Append(" />");
                                    }
                                    else
                                    {
                                        sb.Append("<" + xr.Name + " />");
                                    }
                                }
                                else
                                {
                                    if (xr.HasAttributes)
                                    {
                                        sb.Append("<" + xr.Name);
                                        while (xr.MoveToNextAttribute())
                                            sb.Append(" " + xr.Name + "=\"" + xr.Value + "\"");
                                        sb.Append(">");
                                    }
                                    else
                                    {
                                        sb.Append("<" + xr.Name + ">");
                                    }
                                }
                                break;
                        }
                    }
                    else if (xr.HasValue)
                    {
                        // Text nodes are written with entities already decoded by the reader.
                        sb.Append(xr.Value);
                    }
                    else
                    {
                        // End elements are written back except for view and datalist and for nodes
                        // without a name.
                        if (xr.Name.ToLower() != "view" && xr.Name.ToLower() != "datalist" && xr.Name != "")
                        {
                            sb.Append("</" + xr.Name + ">");
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Write("xycl Error:" + ex.ToString());
            }
            finally
            {
                // The reader is closed both on success and after an error.
                xr.Close();
            }
            return sb;
        }
        /// <summary>
        /// 生成格式，放在模版最后面
        /// </summary>
        /// <param name="html"></param>
        private static void BuildCopyright(ref StringBuilder html, ref BodyInfo binfo)
        {
            // Removes the block markers left by GetLabel and then appends a powered-by comment
            // with the build time.
            html.Replace("<!--temr-->", string.Empty);
            html.Replace("<!--endtemr-->", string.Empty);
            string copyright = string.Format("<!--Powered by MelnoLia {0}--BuildTime({1})-->", "V3.1.3", DateTime.Now.ToString());
            html.AppendLine(copyright);

        }
        #endregion

        #region ReturnTagSql 获取标签配置信息
        /// <summary>
        /// 获取标签配置信息
        /// </summary>
        /// <param name="xr"></param>
        /// <returns></returns>
        public static TagSql ReturnTagSql( XmlReader xr,ref BodyInfo binfo)
        {

            TagSql tagsql = new TagSql();
            // GetAttribute returns null for an absent attribute, and the item merge below relies
            // on that to tell "not set" from "set to empty".
            tagsql.DyData = xr.GetAttribute("dydata");
            //获取sql
            tagsql.Sql = xr.GetAttribute("sql");
            //获取项
            tagsql.Qkey = xr.GetAttribute("qkey");
            //获取表名
            tagsql.Table = xr.GetAttribute("table");
            tagsql.Msg = xr.GetAttribute("msg");
            tagsql.MsgHtml = xr.GetAttribute("msghtml");
            tagsql.Language = xr.GetAttribute("language");
            //分页设置
            tagsql.Page = xr.GetAttribute("page");
            tagsql.PageUrl = xr.GetAttribute("pageurl");
            tagsql.PageDefaultUrl = xr.GetAttribute("pagedefaulturl");
            tagsql.PageShowFL = xr.GetAttribute("pageshowfl");
            tagsql.PageShowGo = xr.GetAttribute("pageshowgo");


            //自定义分页数
            tagsql.Linage = xr.GetAttribute("linage");
            //列表排序
            tagsql.PageSort = xr.GetAttribute("pagesort");
            tagsql.Where = xr.GetAttribute("where");
            tagsql.Field = xr.GetAttribute("field");
            tagsql.Source = xr.GetAttribute("source");
            tagsql.Top = xr.GetAttribute("top");
            tagsql.PageHtml = xr.GetAttribute("pagehtml");
            tagsql.ConvertRowToColumn = xr.GetAttribute("rowtocolumn");
            tagsql.ColumTreeStyle = xr.GetAttribute("columtreestyle");
            tagsql.EnglishColumn= xr.GetAttribute("EnglishColumn");
            // An item attribute loads a stored tag configuration by name. Inline attributes win,
            // and only fields that are still null take the stored values. PageUrl, PageDefaultUrl,
            // MsgHtml, PageHtml and the row-to-column setting are not merged.
            if (!string.IsNullOrEmpty(xr.GetAttribute("item")))
            {
                TagSql _tagsql = Config.ParseCorrSql.GetCorrSqlByIname(xr.GetAttribute("item"));
                tagsql.DyData = tagsql.DyData == null ? _tagsql.DyData : tagsql.DyData;
                tagsql.Sql = tagsql.Sql == null ? _tagsql.Sql : tagsql.Sql;
                tagsql.Table = tagsql.Table == null ? _tagsql.Table : tagsql.Table;
                tagsql.Msg = tagsql.Msg == null ? _tagsql.Msg : tagsql.Msg;
                tagsql.Language = tagsql.Language == null ? _tagsql.Language : tagsql.Language;
                tagsql.Page = tagsql.Page == null ? _tagsql.Page : tagsql.Page;
                tagsql.PageShowFL = tagsql.PageShowFL == null ? _tagsql.PageShowFL : tagsql.PageShowFL;
                tagsql.PageShowGo = tagsql.PageShowGo == null ? _tagsql.PageShowGo : tagsql.PageShowGo;
                tagsql.Linage = tagsql.Linage == null ? _tagsql.Linage : tagsql.Linage;
                tagsql.PageSort = tagsql.PageSort == null ? _tagsql.PageSort : tagsql.PageSort;
                tagsql.Where = tagsql.Where == null ? _tagsql.Where : tagsql.Where;
                tagsql.Field = tagsql.Field == null ? _tagsql.Field : tagsql.Field;
                tagsql.Source = tagsql.Source == null ? _tagsql.Source : tagsql.Source;
                tagsql.Top = tagsql.Top == null ? _tagsql.Top : tagsql.Top;
            }

            //选项


            if (binfo != null)
            {
                // {key_id}, {key_table} and {q_key} are substituted into sql, pagesort and where
                // only when the body has a non-empty value for each.
                if (!string.IsNullOrEmpty(binfo.key_id))//没有为空时
                {
                    if (!string.IsNullOrEmpty(tagsql.Sql))
                        tagsql.Sql = tagsql.Sql.Replace("{key_id}", binfo.key_id);
                    if (!string.IsNullOrEmpty(tagsql.PageSort))
                        tagsql.PageSort = tagsql.PageSort.Replace("{key_id}", binfo.key_id);
                    if (!string.IsNullOrEmpty(tagsql.Where))
                        tagsql.Where = tagsql.Where.Replace("{key_id}", binfo.key_id);
                }
                if (!string.IsNullOrEmpty(binfo.key_table)) //没有为空时
                {
                    if (!string.IsNullOrEmpty(tagsql.Sql))
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{key_table}", binfo.key_table);
                    }
                    if (!string.IsNullOrEmpty(tagsql.PageSort))
                    {
                        tagsql.PageSort = tagsql.PageSort.Replace("{key_table}", binfo.key_table);
                    }
                    if (!string.IsNullOrEmpty(tagsql.Where))
                    {
                        tagsql.Where = tagsql.Where.Replace("{key_table}", binfo.key_table.ToString());
                    }
                }
                if (!string.IsNullOrEmpty(binfo.q_key)) //没有为空时
                {
                    if (!string.IsNullOrEmpty(tagsql.Sql))
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{q_key}", binfo.q_key);
                    }
                    if (!string.IsNullOrEmpty(tagsql.PageSort))
                    {
                        tagsql.PageSort = tagsql.PageSort.Replace("{q_key}", binfo.q_key);

                    }
                    if (!string.IsNullOrEmpty(tagsql.Where))
                    {
                        tagsql.Where = tagsql.Where.Replace("{q_key}", binfo.q_key);
                    }
                }
                // A pagesort of exactly "{pagesort}" takes its value from the "{pagesort}" query
                // entry, and becomes empty when there is no such entry.
                if (!string.IsNullOrEmpty(tagsql.PageSort) && tagsql.PageSort == "{pagesort}")
                {
                    if (binfo.Q_keyArry != null && binfo.Q_keyArry.Count > 0)
                    {
                        if (!binfo.Q_keyArry.ContainsKey("{pagesort}"))
                        {
                            tagsql.PageSort = string.Empty;
                        }
                        else
                        {
                            tagsql.PageSort = binfo.Q_keyArry["{pagesort}"].ToString();
                        }
                    }
                    else
                    {
                        tagsql.PageSort = string.Empty;
                    }
                }




                // Every query replacement is applied as literal text to pagesort, where and sql,
                // in dictionary order.
                if (binfo.Q_keyArry != null && binfo.Q_keyArry.Count >= 1) //参数替换
                {
                    foreach (KeyValuePair<string, string> item in binfo.Q_keyArry)
                    {

                        if (!string.IsNullOrEmpty(tagsql.PageSort))
                        {
                            tagsql.PageSort = tagsql.PageSort.Replace(item.Key, item.Value);
                        }
                        if (!string.IsNullOrEmpty(tagsql.Where))
                        {
                            tagsql.Where = tagsql.Where.Replace(item.Key, item.Value);
                        }
                        if (!string.IsNullOrEmpty(tagsql.Sql))
                        {
                            tagsql.Sql = tagsql.Sql.Replace(item.Key, item.Value);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(tagsql.Sql))
                {
                    // {body:currtemguid} takes the body's template group guid, or else the site's
                    // configured group; with neither it stays in the SQL.
                    if (xyStringClass.StringIsExistIN(tagsql.Sql, "{body:currtemguid}"))
                    {
                        bool isCurrTemGuid = false;
                        if (!string.IsNullOrEmpty(binfo.CurrentTemplateGroupGuid) && !string.IsNullOrEmpty(tagsql.Sql))
                        {
                            tagsql.Sql = tagsql.Sql.Replace("{body:currtemguid}", binfo.CurrentTemplateGroupGuid);
                            isCurrTemGuid = true;
                        }
                        if (!isCurrTemGuid && !string.IsNullOrEmpty(Config.SiteInfo.GetSiteInfo().TemplateGroup))
                        {
                            tagsql.Sql = tagsql.Sql.Replace("{body:currtemguid}", Config.SiteInfo.GetSiteInfo().TemplateGroup);
                        }
                    }
                    // The body's q_key was already substituted above, so the qkey attribute only
                    // fills {q_key} when the body had none; any remaining {q_key} is removed.
                    if (!string.IsNullOrEmpty(tagsql.Qkey))
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{q_key}", tagsql.Qkey);
                    }
                    else{
                        tagsql.Sql = tagsql.Sql.Replace("{q_key}", string.Empty);
                    }
                   

                    if (!string.IsNullOrEmpty(tagsql.PageSort))
                    {
                        // With top "5", where "cid=3" and pagesort "id desc", "select {top} * from
                        // T {where} {order}" becomes "select top 5 * from T  where cid=3  order by
                        // id desc".
                        tagsql.Sql = tagsql.Sql.Replace("{order}", string.Format(" order by {0}", tagsql.PageSort));
                    }
                    else
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{order}", string.Empty);
                    }
                    if (!string.IsNullOrEmpty(tagsql.Top))
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{top}", string.Format("top {0}", tagsql.Top));
                    }
                    else
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{top}", string.Empty);
                    }
                    if (!string.IsNullOrEmpty(tagsql.Where))
                    {
                        if (xyStringClass.StringIsExistIN(tagsql.Sql, "{where}"))
                        {
                            tagsql.Sql = tagsql.Sql.Replace("{where}", string.Format(" where {0}", tagsql.Where));
                        }
                        else if (xyStringClass.StringIsExistIN(tagsql.Sql, "where"))
                        {
                            tagsql.Sql = tagsql.Sql.Replace("where", " where (" + tagsql.Where + ") and ");
                        }
                    }
                    else
                    {
                        tagsql.Sql = tagsql.Sql.Replace("{where}", string.Empty);
                    }
                }
                // Paging settings go into the shared PageObj only where it is still empty, so
                // values already set by the caller, such as the current page, and the first paged
                // tag's values take precedence.
                if (!string.IsNullOrEmpty(tagsql.Page) && tagsql.Page == "on")
                {
                    if (binfo.PageObj == null)
                    {
                        binfo.PageObj = new BodyInfo.Repeate.PageAttribute();
                    }
                    if (binfo.PageObj != null)
                    {
                        if (string.IsNullOrEmpty(binfo.PageObj.TableName) && !string.IsNullOrEmpty(tagsql.Table))
                        {
                            binfo.PageObj.TableName = tagsql.Table;
                        }
                        if (string.IsNullOrEmpty(binfo.PageObj.PageLinage) && !string.IsNullOrEmpty(tagsql.Linage))
                        {
                            binfo.PageObj.PageLinage = tagsql.Linage;
                        }
                        if (string.IsNullOrEmpty(binfo.PageObj.Page) && !string.IsNullOrEmpty(tagsql.Page))
                        {
                            binfo.PageObj.Page = tagsql.Page;
                        }
                        if (string.IsNullOrEmpty(binfo.PageObj.PageUrl) && !string.IsNullOrEmpty(tagsql.PageUrl))
                        {
                            binfo.PageObj.PageUrl = tagsql.PageUrl;
                        }
                        if (string.IsNullOrEmpty(binfo.PageObj.PageDefaultUrl) && !string.IsNullOrEmpty(tagsql.PageDefaultUrl))
                        {
                            binfo.PageObj.PageDefaultUrl = tagsql.PageDefaultUrl;
                        }
                        if (string.IsNullOrEmpty(binfo.PageObj.PageShowFL) && !string.IsNullOrEmpty(tagsql.PageShowFL))
                        {
                            binfo.PageObj.PageShowFL = tagsql.PageShowFL;
                        }
                        if (string.IsNullOrEmpty(binfo.PageObj.PageShowGo) && !string.IsNullOrEmpty(tagsql.PageShowGo))
                        {
                            binfo.PageObj.PageShowGo = tagsql.PageShowGo;
                        }


                        if (binfo.PageObj.PageFildSort == "" && !string.IsNullOrEmpty(tagsql.PageSort))
                        {
                            binfo.PageObj.PageFildSort = tagsql.PageSort;
                        }
                        // The where text copied for paging gets its own key substitution here,
                        // because it may be the stored configuration's text.
                        if (string.IsNullOrEmpty(binfo.PageObj.Where) && !string.IsNullOrEmpty(tagsql.Where))
                        {


                            if (!string.IsNullOrEmpty(binfo.key_id))
                            {
                                tagsql.Where = tagsql.Where.Replace("{key_id}", binfo.key_id.ToString());
                            }
                            if (!string.IsNullOrEmpty(binfo.key_table))
                            {
                                tagsql.Where = tagsql.Where.Replace("{key_table}", binfo.key_table.ToString());
                            }
                            binfo.PageObj.Where = tagsql.Where;
                        }
                    }

                }

                // && binds tighter than ||, so this runs when a non-default language attribute is
                // given, or when the body's language is not the default. The language attribute
                // must be an integer.
                if (!string.IsNullOrEmpty(tagsql.Language) && int.Parse(tagsql.Language) != (int)Basic.DefualtLanguag || !(binfo.Language == Basic.DefualtLanguag))
                {
                    foreach (KeyValuePair<string, string> keyvalue in Config.Settings.TableLanguage)
                    {
                        if (!string.IsNullOrEmpty(tagsql.Sql))
                        {
                            // Each TableLanguage entry replaces its key text with its value
                            // throughout the SQL.
                            tagsql.Sql = tagsql.Sql.Replace(keyvalue.Key, keyvalue.Value);
                        }
                        if (!string.IsNullOrEmpty(tagsql.Table))
                        {
                        }
                    }
                    if (!string.IsNullOrEmpty(tagsql.EnglishColumn))
                    {
                        // Multiplies linage by EnglishColumn: "3" and "10" give "30", and the
                        // result also overwrites PageObj.PageLinage.
                        tagsql.Linage = (SafeConvert.ToInt(tagsql.EnglishColumn) * SafeConvert.ToInt(tagsql.Linage)).ToString();
                        binfo.PageObj.PageLinage = tagsql.Linage;
                    }
                }

            }
            // A null Sql becomes an empty string here, so callers that test string.IsNullOrEmpty
            // treat missing and rejected SQL alike.
            StringBuilder sblabel = new StringBuilder(tagsql.Sql);
            ReplaceSift(ref sblabel);
            tagsql.Sql = sblabel.ToString();
            // SQL that SqlFilter flags is replaced by an empty string, and the tag then acts as if
            // it had no sql attribute.
            tagsql.Sql =SafetySql(tagsql.Sql);
            return tagsql;
        }
        #endregion

        #region EscString;特殊字符串处理
        /// <summary>
        /// 特殊字符串处理
        /// </summary>
        /// <param name="_value"></param>
        /// <param name="_num"></param>
        /// <returns></returns>
        public static string EscString(string _value, int _num)
        {
            string str = "";
            switch (_num)
            {
                case 1:
                    // Upper-casing affects the whole encoded value, not just the escapes: "ab c"
                    // becomes "AB+C".
                    str = HttpContext.Current.Server.UrlEncode(_value).ToUpper();
                    break;
                case 2:
                    str = xytools.ClearHtml(_value);
                    break;
                case 3:
                    // DateTime.Parse throws on text that is not a date. The "M" pattern is the
                    // culture's month-day form.
                    DateTime dt = DateTime.Parse(_value);
                    str = string.Format("{0:M}", dt).ToString(); // //May December
                    break;
                case 4:
                    str = xytools.GetIpEncrypt(_value);
                    break;


            }
            return str;
        }
        /// <summary>
        /// 时间
        /// </summary>
        /// <param name="_value"></param>
        /// <param name="_num"></param>
        /// <returns></returns>
        public static string EscTime(string _value, int _num)
        {
            string str = "";
            switch (_num)
            {
                case 0:
                    DateTime dt1 = DateTime.Parse(_value);
                    // The value is formatted as yyyy-MM-dd first; the {0:d} wrapper then receives
                    // a string and leaves it unchanged.
                    str = string.Format("{0:d}", dt1.ToString("yyyy-MM-dd")).ToString();
                    break;
                case 1:
                    DateTime dt2 = DateTime.Parse(_value);
                    // Cases 1 to 3 give the culture's long date, its month-day form and a
                    // two-digit MM-dd form. Any other number returns an empty string.
                    str = string.Format("{0:D}", dt2).ToString();
                    break;
                case 2:
                    DateTime dt3 = DateTime.Parse(_value);
                    str = string.Format("{0:M}", dt3).ToString(); // //May December
                    break;
                case 3:
                    DateTime dt4 = DateTime.Parse(_value);
                    str = string.Format("{0:MM-dd}", dt4).ToString();
                    break;
            }
            return str;
        }
        /// <summary>
        /// 替换自带标签tags
        /// </summary>
        public static string TagsArry(string turl, string tcon)
        {
            StringBuilder sb = new StringBuilder();
            // Trailing commas are dropped before splitting. With "a,b," and "/tag/", the result is
            // <a href="/tag/A">a</a> , <a href="/tag/B">b</a>.
            tcon = tcon.TrimEnd(',');
            string[] array = tcon.Split(',');
            for (int n = 0; n < array.Length; n++)
            {
                if (!string.IsNullOrEmpty(array[n]))
                {
                    sb.Append("<a href=\"" + turl + HttpContext.Current.Server.UrlEncode(array[n].Trim()).ToUpper() +
                              "\">" + array[n].Trim().ToString() + "</a>");
                }
                // The separator is written after every element but the last, even for empty ones,
                // so "a,,b" yields two separators around an empty slot.
                if (n != array.Length - 1)
                {
                    sb.Append(" , ");
                }
            }
            return sb.ToString();
        }
        /// <summary>
        ///链接拼图
        /// </summary>
        /// <param name="_urltem"></param>
        /// <param name="_pas"></param>
        /// <returns></returns>
        public static string UrlArry(string _urltem, string _pas)
        {
            StringBuilder sb = new StringBuilder();
            _pas = _pas.TrimEnd(',');
            string[] array = _pas.Split(',');
            for (int n = 0; n < array.Length; n++)
            {
                if (!string.IsNullOrEmpty(array[n]))
                {
                    string urlEncode = HttpContext.Current.Server.UrlEncode(array[n].Trim()).ToUpper();
                    // The template is a string.Format pattern: {0} receives the encoded value, and
                    // any other unescaped brace makes Format throw.
                    string val = string.Format(_urltem, urlEncode);
                    sb.Append(val);
                }
                if (n != array.Length - 1)
                {
                    sb.Append(" , ");
                }
            }
            return sb.ToString();
        }
        #endregion

        #region ResImagesArry;获得资源图片
        /// <summary>
        /// 获得资源url
        /// </summary>
        /// <param name="_dr"></param>
        /// <param name="_index">从1开始</param>
        /// <returns></returns>
        public static string GetRes(BodyInfo _binfo, DataRow _dr, string _field, int _index)
        {
            string _value = string.Empty;
            if (_index > 0)
            {
                 // Resource rows are matched on the tag's table, with quotes doubled for the
                 // filter, and on the first column of the data row.
                 string resTable = _binfo.CurrentTagSql.Table == null ? null : _binfo.CurrentTagSql.Table.Replace("'", "''");
                 DataSet ds = new BLL.dorbefen_Res().GetList(string.Format("res_Key_Table='{0}' and res_Key_Id={1}", resTable, _dr[0].ToString()));
                 // With index 2, the second resource row's field is returned. Fewer rows, or an
                 // index of 0 or less, give an empty string.
                 if (ds != null && ds.Tables[0].Rows.Count >= _index)
                 {
                     _value = ds.Tables[0].Rows[_index - 1][_field].ToString();
                 }
            }
            return _value;
        }
        public static string ResImagesArry(string _con, int _index)
        {
            string _value = string.Empty;
            string[] srcArry = HtmlHelper.GetHtmlImageUrlList(_con);
            // The index is zero-based, and an index at or past the number of images gives an empty
            // string.
            if (srcArry.Length > _index)
            {

                if (srcArry[_index] != null && srcArry[_index].ToString() != String.Empty)
                {
                    _value = srcArry[_index].ToString();
                }
            }
            return _value;
        }
        #endregion

        #region Replace 替换某段文字

        public static string Replace(string con, string param)
        {
            string _value = string.Empty;
            if (!string.IsNullOrEmpty(param))
            {
                // Pairs are applied in order, so "a=b,b=c" turns every "a" into "c". Each entry
                // needs an '=' or the index into vs throws.
                string[] ReplaceArry = param.Split(',');
                foreach (string s in ReplaceArry)
                {
                    string[] vs = s.Split('=');
                    con = con.Replace(vs[0], vs[1]);
                }
            }
            return con;
        }

        public static string Replace(string con)
        {
            StringBuilder _sbRow = new StringBuilder(con);
            // Repgo and Pango are comma-separated word lists from site settings. Each listed word
            // found in the text is replaced by a run of '*' of the same length.
            string[] repgo = Basic.GetModelSiteInfo.Repgo.Split(',');
            string[] pango = Basic.GetModelSiteInfo.Pango.Split(',');
            if (repgo != null && repgo.Length > 0)
            {
                foreach (string repgoStr in repgo)
                {
                    if (xyStringClass.StringIsExistIN(_sbRow.ToString(), repgoStr))
                    {
                        _sbRow.Replace(repgoStr, xyStringClass.StringAddByNum("*", repgoStr.Length));
                    }
                }
            }
            else
            {
                string repgoStr = Basic.GetModelSiteInfo.Repgo.ToString();
                _sbRow.Replace(repgoStr, xyStringClass.StringAddByNum("*", repgoStr.Length));
            }

            if (pango != null && pango.Length > 0)
            {
                foreach (string pangoStr in pango)
                {
                    if (xyStringClass.StringIsExistIN(_sbRow.ToString(), pangoStr))
                    {
                        _sbRow.Replace(pangoStr, xyStringClass.StringAddByNum("*", pangoStr.Length));
                    }
                }
            }
            else
            {
                string pangoStr = Basic.GetModelSiteInfo.Pango.ToString();
                _sbRow.Replace(pangoStr, xyStringClass.StringAddByNum("*", pangoStr.Length));
            }
            return _sbRow.ToString();
        }
        #endregion

        #region 其他
        /// <summary>
        /// 根据当前数据的列表ID
        /// 自定义列表的父型id
        /// </summary>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static int GetClassId(BodyInfo binfo)
        {
            int classId = 0;
            int key_id = 0;
            if (binfo != null && binfo.key_id != "" && binfo.key_table != "")
            {

                // key_id must be numeric. An unrecognised table leaves the class id at 0.
                key_id = int.Parse(binfo.key_id);
                switch (binfo.key_table.ToLower())
                {
                    case "dorbefen_content":
                        classId = int.Parse(ContentServer.GetCustomClassIdById(SafeConvert.ToInt(key_id)));
                        break;
                    case "dorbefen_article":
                        classId = int.Parse(ArticleServer.GetCustomClassIdById(key_id).ToString());
                        break;
                    case "dorbefen_singlepage":
                        classId = SafeConvert.ToInt(SinglePageServer.GetCustomClassIdById(key_id));
                        break;
                    case "dorbefen_customclass":
                        BLL.dorbefen_CustomClass bllctm = new BLL.dorbefen_CustomClass();
                        // For a custom class, the record itself is the class, so its id is
                        // returned.
                        classId = int.Parse(key_id.ToString());
                        break;

                }
            }
            return classId;
        }
       /// <summary>
        ///获取当前列表目录顶级编号
        /// </summary>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static int GetColumTopId(BodyInfo binfo)
        {
            int classId = GetClassId(binfo);
            int topId = ColumnServer.GetTop(classId);
            return topId;
        }
        /// <summary>
        /// 返回当前位置导航
        /// </summary>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string GetPosition(BodyInfo binfo)
        {
            string strpath = string.Empty;
            int classId = 0;
            int key_id = 0;
            // 1 tells ColumnServer that the record is itself a class, and 0 that it is an item
            // inside one.
            int isChildColumn = 1;
            BLL.dorbefen_CustomClass bllctm = new BLL.dorbefen_CustomClass();
            if (binfo != null && binfo.key_id != "" && binfo.key_table != "")
            {
                key_id = int.Parse(binfo.key_id);
                classId = GetClassId(binfo);
                if (binfo.key_table.ToLower() == "dorbefen_customclass")
                {
                    isChildColumn = 1;
                }
                else
                {
                    isChildColumn = 0;
                }
                if (binfo.ParseTemAction == ParseEnum.ParseTemAction.Show)
                {
                    // The separator "&nbsp;&gt;&nbsp;" renders as " > " between path entries. Show
                    // and Build modes use different ColumnServer builders.
                    strpath = ColumnServer.GetCustomClassPositionShow(classId, isChildColumn, "&nbsp;&gt;&nbsp;", (int)binfo.Language);
                }
                else
                {
                    strpath = ColumnServer.GetCustomClassPosition(classId, isChildColumn, "&nbsp;&gt;&nbsp;", (int)binfo.Language);
                }
            }
            return strpath;
        }
        //专用标签
        public static string GetCCLink(BodyInfo binfo, DataRow dr)
        {
            BodyInfo _binfo = new BodyInfo();
            // The new instance is discarded; the two assignments below write onto the caller's
            // BodyInfo, and they require a cc_ID column in the row.
            _binfo = binfo;
            _binfo.key_table = "dorbefen_CustomClass";
            _binfo.key_id = dr["cc_ID"].ToString();
            return GetLink(_binfo, dr);
        }
        //专用标签,
        public static string GetCCStyle(BodyInfo binfo, DataRow dr)
        {
            BLL.dorbefen_CustomClass bllc = new BLL.dorbefen_CustomClass();
            string style = string.Empty;
            bool styleBln = false;
            int  l_typeitem = 0; 
            int l_itemkeyid = -2;
            int l_itemParentkeyid = -1;
            string l_parentkey_table = string.Empty;
            string l_key_table = string.Empty;
            int cc_ID = -1;
            DataTable dt = ColumnServer.CacheCustomClass();
            if (xytools.DataIsNoNull(new object[] { binfo, binfo.key_id, binfo.key_table }))
            {
                l_itemkeyid = xytools.StringToInt(binfo.key_id, 0);
                l_itemParentkeyid = xytools.StringToInt(binfo.parent_key_id, 0);
                if (!string.IsNullOrEmpty(binfo.key_table))
                {
                    l_key_table = binfo.key_table;
                }
                if (!string.IsNullOrEmpty(binfo.parent_key_table))
                {
                    l_parentkey_table = binfo.parent_key_table;
                }
                // Same table means both keys are classes, so the parent id is the class and an
                // exact id match marks the row at once.
                if (l_parentkey_table == l_key_table) {
                    l_typeitem = 1;//按数据库内容
                    cc_ID = l_itemParentkeyid;
                    if(cc_ID== l_itemkeyid){
                        styleBln = true;
                    }
                }else{
                    l_typeitem = 0;
                    // For content or article parents, the class comes from the record's
                    // CustomClassId. Table names here are compared case-sensitively.
                    switch (l_parentkey_table)
                    {
                        case "dorbefen_Content":
                            cc_ID =new BLL.dorbefen_Content().GetModel(l_itemParentkeyid).CustomClassId;
                            break;
                        case "dorbefen_Article":
                            cc_ID =new BLL.dorbefen_Article().GetModel(l_itemParentkeyid).CustomClassId;
                            break;
                    
                    }
                }
                // A row whose id and the resolved class satisfy ColumnServer.GetIsTree is also
                // marked.
                if (new ColumnServer().GetIsTree(l_itemkeyid, cc_ID))
                                    {
                                        styleBln = true;
                                    }
            }
            if (styleBln)
            {
                // A marked row gets the columtreestyle attribute of the current tag; every other
                // case returns an empty string.
                if (binfo != null  && binfo.CurrentTagSql !=null && binfo.CurrentTagSql.ColumTreeStyle != null)
                {
                    return binfo.CurrentTagSql.ColumTreeStyle;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 返回文章链接
        /// </summary>
        /// <returns></returns>
        public static string GetLink(BodyInfo binfo, DataRow dr)
        {
            BLL.dorbefen_CustomClass bllctm = new BLL.dorbefen_CustomClass();
            StringBuilder sbpath = new StringBuilder();
            string path = xytools.ApplicationPath() + "/";
            string pathval = string.Empty;
            if (binfo != null && binfo.key_table != null && binfo.key_id != null)
            {
                int key_id = SafeConvert.ToInt(binfo.key_id, 0);
                int classId = 0;
                int buildItem = 0;
                string htmlFile = string.Empty;
                string hrefUrl = string.Empty;
                // Each table reads its own class, file and link columns, which must be present in
                // the row or the column lookup throws.
                switch (binfo.key_table.ToLower())
                {
                    case "dorbefen_content":
                       classId = int.Parse(dr["CustomClassId"].ToString());
                        htmlFile = dr["HtmlFile"].ToString();

                        hrefUrl =SafeConvert.ToString(dr["HrefUrl"]).Replace("http://", string.Empty).Length > 5 ? dr["HrefUrl"].ToString() : string.Empty;
                      
                        break;
                    case "dorbefen_article":
                        classId = int.Parse(dr["CustomClassId"].ToString());
                        htmlFile = dr["art_HtmlFile"].ToString();
                        hrefUrl = SafeConvert.ToString(dr["art_HrefUrl"]).Replace("http://", string.Empty).Length > 5 ? dr["art_HrefUrl"].ToString() : string.Empty;
                        break;

                    case "dorbefen_customclass":
                        classId = int.Parse(dr["cc_ID"].ToString());
                        htmlFile = dr["cc_HtmlFile"].ToString();
                        hrefUrl = SafeConvert.ToString(dr["cc_Link"]).Replace("http://", string.Empty).Length > 5 ? dr["cc_Link"].ToString() : string.Empty;
                        buildItem = 1;
                        break;

                }
                if (!string.IsNullOrEmpty(hrefUrl))
                {
                    pathval = hrefUrl;
                }
                else
                {
                    if (binfo.ParseTemAction == ParseEnum.ParseTemAction.Show)
                    {
                        // Show mode builds dynamic page URLs and compares key_table
                        // case-sensitively, so only "dorbefen_CustomClass" reaches the column
                        // page.
                        switch (binfo.key_table) {
                            case "dorbefen_CustomClass":
                                sbpath.Append(path + "View/Column.aspx?cid=" + key_id);
                                break;
                            case "dorbefen_Article":
                                sbpath.Append(path + "View/Content.aspx?id=" + key_id + "&table=" + binfo.key_table );
                                break;
                            default:
                                sbpath.Append(path + "View/Content.aspx?id=" + key_id + "&table=" + binfo.key_table);
                                break;
                        }
                    }
                    else if(binfo.ParseTemAction == ParseEnum.ParseTemAction.Build)
                    {
                        // Build mode asks ColumnServer for the static file path from the class
                        // folder and the record's HTML file; buildItem is 1 only for class rows.
                        sbpath.Append(ColumnServer.GetHtmlPath(new ColumnServer().GetCustomClassPath(classId), htmlFile,buildItem));
                    }
                    // In modes other than Show and Build, the link is an empty string.
                    pathval = sbpath.ToString();
                }
            }
            return pathval;
        }
        
        #endregion

        /// <summary>
        /// SQL注入过滤
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static string SafetySql(string sql)
        {
            string _sqlstr = string.Empty;
            if (!string.IsNullOrEmpty(sql))
            {
                // A flagged statement comes back as an empty string rather than an error, and a
                // null or empty input also gives an empty string.
                if (!SqlFilter(sql))
                {
                    _sqlstr = sql;
                }
            }
            return _sqlstr;

        }

        /// <summary>
        /// SQL语句过滤
        /// </summary>
        /// <param name="InText">要过滤的字符</param>
        /// <returns>如果参数存在不安全字符，则返回true</returns>
        public static bool SqlFilter(string InText)
        {
            string word = "exec|insert|delete|update|chr|mid|truncate|char|declare";
            if (InText == null)
                return false;
            foreach (string i in word.Split('|'))
            {
                // A word counts when a space follows or precedes it, in any case. " character" is
                // flagged because it contains " char", while "chr(" at the very start is not.
                if ((InText.ToLower().IndexOf(i + " ") > -1) || (InText.ToLower().IndexOf(" " + i) > -1))
                {
                    return true;
                }
            }
            return false;
        }







        #region 从插件配置获取信息
        /// <summary>
        /// 新版
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string Plug2(XmlReader xr, BodyInfo binfo)
        {
            xr.Read();
            StringBuilder sb = new StringBuilder();
            string name = xr.GetAttribute("name");
            string item = xr.GetAttribute("item");
            // A mode that does not convert becomes 0, which returns the plug page as it is; any
            // other mode parses it through GetLabel.
            int mode = SafeConvert.ToInt(xr.GetAttribute("mode"),0);
            // The element's inner markup always comes first, followed by the plug output.
            sb.Append(xr.ReadInnerXml());
            string _parseStr = string.Empty;
            if (!string.IsNullOrEmpty(item))
            {
                if (mode == 0)
                {
                    _parseStr = PlugServer.GetPlugPage(name, item, mode);
                }
                else
                {
                    _parseStr = PlugServer.GetPlugPage(name, item, mode);
                    _parseStr=   GetLabel(_parseStr, binfo); //解析?
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(name))
                {
                    if (mode == 0)
                    {
                        _parseStr = PlugServer.GetPlugPage(name, mode);
                    }
                    else
                    {
                        _parseStr = PlugServer.GetPlugPage(name, mode);
                        _parseStr = GetLabel(_parseStr, binfo); 
                    }
                }
                else
                {
                    // With neither item nor name, the message is built from the empty name.
                    _parseStr = name + "插件未安装!";
                }
            }
            sb.Append(_parseStr);
            return sb.ToString();
        }
        /// <summary>
        /// 老版本
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string Plug(XmlReader xr, BodyInfo binfo)
        {
            xr.Read();
            StringBuilder sb = new StringBuilder();
            string name = xr.GetAttribute("name");//参数
            string item = xr.GetAttribute("item");//函数模块

            sb.Append(xr.ReadInnerXml());
            // Uses the PlugLoad loader and always parses the loaded view through GetLabel.
            if (MelnoLia.Plug.PlugLoad.Validate(name))
            {
                if (item != null && item != "") //所属模块
                {
                    sb.Append(GetLabel(MelnoLia.Plug.PlugLoad.LoadView(name, item), binfo)); //解析?
                }
                else
                {
                    sb.Append(GetLabel(MelnoLia.Plug.PlugLoad.LoadView(name), binfo)); //解析?
                }
            }
            else
            {
                sb.Append(name + "插件未安装!");
            }
            return sb.ToString();
        }
        #endregion
        #region dorbefen-Cache(matchCol 缓存的内容
        /// <summary>
        /// 缓存的内容
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string StringCache(XmlReader xr, BodyInfo binfo)
        {
            StringBuilder sb = new StringBuilder();
            xr.Read();
            // name selects the StringCache entry to show, such as "pagehtml" or "msghtml" stored
            // by a list tag earlier in the page.
            string name = xr.GetAttribute("name");
            string lang = xr.GetAttribute("lang");
            sb.Append(xr.ReadInnerXml());
            // Inner markup is filled with system placeholders, and with App_Pare tags when the
            // checks pass, before the cached text is appended.
            AppReplace(ref sb, ref binfo); //自带脚本解析?
            if (xytools.DataIsNoNull(new object[] { name, binfo, binfo.StringCache }))
            {
                App_Pare(ref sb, binfo);
                if (binfo.StringCache.Count > 0 && binfo.StringCache.ContainsKey(name))
                {
                    // The cached text exists only if the storing tag was rendered earlier, so the
                    // cache tag must come after the list tag in the template.
                    sb.Append(binfo.StringCache[name].ToString());
                }

            }else{
                // When the name or cache is missing, the inner markup is dropped as well and
                // nothing is output.
                sb = new StringBuilder();
            }
            xr.Close();
            return sb.ToString();
            
        }
        #endregion
        #region view标签
        /// <summary>
        /// ok
        /// </summary>
        /// <param name="xr"></param>
        /// <param name="binfo"></param>
        /// <returns></returns>
        public static string GetView(XmlReader xr , ref BodyInfo binfo)
        {
            xr.Read();
            bool Page = false;
            int pagenum = 0;
            StringBuilder sbPager = new StringBuilder();

            // Read after xr.Read so that the view element's attributes are used; CurrentTagSql is
            // then set for GetRes and GetCCStyle.
            TagSql tagsql = ReturnTagSql(xr, ref binfo);
            binfo.CurrentTagSql = tagsql;
            DataSet ds = new DataSet();
            string pagehtml = string.Empty;
            if (!string.IsNullOrEmpty(tagsql.Source))
            {

                if (binfo.StandbyDataTable.Count > 0 && binfo.StandbyDataTable.ContainsKey(tagsql.Source))
                {

                    if (binfo.StandbyDataTable.ContainsKey(tagsql.Source) && binfo.StandbyDataTable[tagsql.Source] != null && binfo.StandbyDataTable[tagsql.Source].Rows.Count > 0)
                    {
                        ds = binfo.StandbyDataTable[tagsql.Source].DataSet;
                        if (ds == null)
                        {
                            ds = new DataSet();
                            DataTable dt = binfo.StandbyDataTable[tagsql.Source].Copy();
                            ds.Tables.Add(dt);
                        }
                        if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.Where))
                        {
                            DataRow[] childrow = ds.Tables[0].Select(tagsql.Where);
                            DataTable newdt = ds.Tables[0].Clone();
                            foreach (DataRow row in childrow)
                            {
                                newdt.ImportRow(row);
                            }
                            if (newdt != null)
                            {
                                ds = new DataSet();
                                ds.Tables.Add(newdt);
                            }
                        }
                        if (xytools.StringToInt(tagsql.Top,0)!=0)  {
                            DataTable dt = DBTools.SelectTop(int.Parse(tagsql.Top), ds.Tables[0]);
                            ds = new DataSet();
                            ds.Tables.Add(dt);
                        }
                        if (ds != null && ds.Tables.Count > 0 && !string.IsNullOrEmpty(tagsql.PageSort))
                        {
                            DataTable dt = ds.Tables[0].Copy();
                            dt.DefaultView.Sort = tagsql.PageSort;
                            ds = new DataSet();
                            ds.Tables.Add(dt.DefaultView.ToTable());
                        }
                    }


                }

            }
            if (!string.IsNullOrEmpty(tagsql.Sql))
            {
                ds = DbHelperSQL.Query(tagsql.Sql);
            }
            // Unlike GetDataList, the row-to-column pivot here runs whenever rowtocolumn is set.
            if (!string.IsNullOrEmpty(tagsql.ConvertRowToColumn))
            {
                DataTable dtdd = DBTools.ConvertRowToColumns(ds.Tables[0], tagsql.ConvertRowToColumn);
                ds = new DataSet();
                ds.Tables.Add(dtdd);
            }
           
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(tagsql.DyData) &&  ! binfo.StandbyDataTable.ContainsKey(tagsql.DyData))
                {
                    binfo.StandbyDataTable.Add(tagsql.DyData, ds.Tables[0]);
                }
                string xml = xr.ReadInnerXml();
                // The view has one template for all rows; after the first row fills a placeholder,
                // later rows find nothing left to replace.
                StringBuilder sb = new StringBuilder(xml);
                //配置优先
                if (binfo != null && binfo.Q_keyArry != null)
                {//使用自带系统变量
                    // Query replacements are applied before any row values, so template text for
                    // keys wins over column values.
                    App_Pare(ref sb, binfo);
                    //使用自带参数
                    foreach (KeyValuePair<string, string> keyvalue in binfo.Q_keyArry)
                    {
                        sb.Replace(keyvalue.Key, keyvalue.Value);
                    }
                }


                ////替换自带参数
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {
                        if (binfo != null)
                        {   //替换自带参数
                            // Always fills from the first row, whichever row the loops are on.
                            App_Pare(ref sb, binfo, ds);

                        }

                        if (!string.IsNullOrEmpty( dr[dc.ColumnName].ToString()))
                        {
                            // Page splitting uses the first non-empty column whose value holds at
                            // least one "{dorbefen:page}" marker; later columns are not split.
                            if (!Page && tagsql.Page == "on")//解析分页
                            {
                                //page
                                string _pagstr = ForeachDataReturn(binfo.Language,dr,dc);
                                string[] _condArry = null;
                                _condArry = xyStringClass.Split(_pagstr, "{dorbefen:page}");
                                if (_condArry != null && _condArry.Length >= 2)
                                {
                                    Page = true;
                                    pagenum = _condArry.Length;
                                    // With "A{dorbefen:page}B{dorbefen:page}C" and PagCur "2", the
                                    // placeholder gets "B" and pagenum becomes 3. PagCur must be
                                    // numeric and within that count.
                                    sb.Replace("{" + dc.ColumnName + "}", _condArry[int.Parse(binfo.PageObj.PagCur) - 1]);
                                    sb.Replace("{" + (dc.ColumnName).ToLower() + "}", _condArry[int.Parse(binfo.PageObj.PagCur) - 1]);
                                }

                            }
                            //解析自定义标签
                            ForeachDataReplace(binfo.Language, ref sb, dc, dr);
                        }
                        else
                        {
                            // Empty values clear the placeholders, so no {Column} text is left in
                            // the output.
                            sb.Replace("{" + dc.ColumnName + "}", "");
                            sb.Replace("{" + (dc.ColumnName).ToLower() + "}", "");
                        }
                    }
                }
                sbPager.Append(sb);
                // A pager is written only when a page split happened, and its page count is the
                // number of segments.
                if (!string.IsNullOrEmpty(tagsql.Page) && pagenum != 0)
                {
                    if (binfo.ParseTemAction == ParseEnum.ParseTemAction.Build)
                    {
                       pagehtml= PageLabelBuild(binfo.PageObj, pagenum);
                    }
                    else
                    {
                        pagehtml= PageLabel(binfo.PageObj, pagenum);
                    }
                    if (!string.IsNullOrEmpty(tagsql.PageHtml))//?当页面色
                    {
                        if (tagsql.PageHtml == "yes")
                        {
                            sbPager.Append(pagehtml);//实时分页
                        }
                        else
                        {
                            binfo.StringCache.Add("pagehtml", pagehtml);
                        }
                    }
                    else
                    {
                        sbPager.Append(pagehtml);//实时分页
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(tagsql.Msg))
                {
                    sbPager.Append(tagsql.Msg);
                }
                else
                {
                    // With no rows and no msg attribute, a fixed no-data message is written.
                    sbPager.Append("暂无数据！");
                }
            }
            xr.Close();
            return sbPager.ToString();
        }
        #endregion

    }
}
