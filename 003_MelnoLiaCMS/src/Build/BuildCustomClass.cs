/*
 * Builds the static pages of one custom category. GetBuildCustomClass loads the category, works
 * out its output folder and file name and renders its template once. Add then writes either a
 * single page or, for type 1, a run of numbered list pages; their count comes from the record
 * total and the linage attribute of the template's datalist tag. GetPageFileNameList supplies the
 * page file names, and all disk writes go through BuildCom.
 */
using System;
using MelnoLia.Model.CMS.Build;
using MelnoLia.BLL;
using MelnoLia.Parse;
using System.IO;
using MelnoLia.BLL.DataCenter;

namespace MelnoLia.CMS.Build
{
    internal class BuildCustomClass
    {
        #region 构建栏目
        internal MelnoLia.Model.CMS.Build.BuildCustomClass GetBuildCustomClass(int cid)
        {
            Model.dorbefen_CustomClass _c = new dorbefen_CustomClass().GetModel(cid);
            MelnoLia.Model.CMS.Build.BuildCustomClass BuildCustomClass = new MelnoLia.Model.CMS.Build.BuildCustomClass();
            BodyInfo binfo = new BodyInfo();
            binfo.ParseTemAction = ParseEnum.ParseTemAction.BuildCode;
            // An unknown id leaves CustomClass null and the object is still returned; Add reads
            // CustomClass without a check, so the id must exist.
            if (_c != null)
            {
                BuildCustomClass.CustomClass = _c;
                BuildCustomClass.CreateFolder = BuildCom.GetDir(cid);
                BuildCustomClass.CreateHtml = BuildCustomClass.CreateFolder + "/" + BuildCustomClass.CustomClass.cc_HtmlFile;
                BuildCustomClass.Template = new dorbefen_CustomClass().GetTemplate(cid);
                BuildCustomClass.HtmlBody = BuildCom.GetTemplateParseHtml(BuildCustomClass, binfo);
            }
            return BuildCustomClass;
        }
        /// <summary>
        /// 新增栏目后构建栏目页面
        /// </summary>
        internal void Add(int id)
        {
            MelnoLia.Model.CMS.Build.BuildCustomClass _build = GetBuildCustomClass(id);
            // Type 1 is paged from the template, type 3 gets no page, and any other type writes
            // the HtmlBody already rendered in GetBuildCustomClass.
            if (_build.CustomClass.cc_Type == 1)
            {
                string htmlname = _build.CustomClass.cc_HtmlFile;
                // cc_HtmlFile must contain a dot. The stem runs up to the first dot and the
                // extension is taken after the last one, so "list.html" gives "list" and "html".
                string fname = htmlname.Substring(0, htmlname.IndexOf('.'));
                string fendname = Path.GetExtension(htmlname).TrimStart(new char[] { '.' });
                string filePath = System.Web.HttpContext.Current.Server.MapPath("~" + _build.Template);
                BuildCom.CreateFolder(_build.CreateFolder);
                // Clearing the old .html files first removes pages left over from an earlier build
                // that produced more pages.
                BuildCom.FolderDelAllFile(_build.CreateFolder, ".html");
                BodyInfo binfo = new BodyInfo();
                binfo.key_id = id.ToString();
                binfo.key_table = "dorbefen_CustomClass";
                binfo.ParseTemAction = ParseEnum.ParseTemAction.BuildCode;
                int PageCount = 0;
                int PageSize = 0;
                // Counts the rows in the category's content table whose CustomClassId equals this
                // id; that total sets the number of pages.
                int TotalCount = DBTools.GetConentCount(_build.CustomClass.cc_ConTable, string.Format("CustomClassId={0}", id.ToString()));
                string tempHtml = DistillData.GetHtmlByTamPath(filePath);
                string table = DistillData.GetStringAttributeValue(tempHtml, "datalist", "table");
                string linage = DistillData.GetStringAttributeValue(tempHtml, "datalist", "linage");
                string where = DistillData.GetStringAttributeValue(tempHtml, "datalist", "where").Replace("{key_id}", binfo.key_id);
                string pagesort = DistillData.GetStringAttributeValue(tempHtml, "datalist", "pagesort");
                if (!string.IsNullOrEmpty(linage))
                {
                    // linage is the page size, and int.Parse throws on a non-numeric value. A
                    // missing or zero linage leaves PageCount at 0, and a single page is built
                    // instead.
                    PageSize = int.Parse(linage);
                }
                if (PageSize > 0)
                {
                    // Ceiling division: 25 rows at 10 per page gives 2 + 1 = 3 pages, 20 rows
                    // gives 2, and no rows gives 0.
                    PageCount = ((TotalCount % PageSize == 0) ? TotalCount / PageSize : TotalCount / PageSize + ((TotalCount % PageSize == 0) ? 0 : 1));
                }
                if (PageCount != 0)
                {
                    string[] buildFileName = GetPageFileNameList(PageCount, htmlname);
                    for (int i = 0; i < PageCount; i++)
                    {
                        binfo.PageObj = new BodyInfo.Repeate.PageAttribute();
                        // Link pattern for the pages, e.g. "list_$page$.html", in the same form as
                        // the names from GetPageFileNameList. PageDefaultUrl is the name of page
                        // 1, and PagCur is 1-based.
                        binfo.PageObj.PageUrl = string.Format("{0}_{1}.{2}", fname, "$page$", fendname);
                        binfo.PageObj.PageDefaultUrl = htmlname;
                        binfo.PageObj.PagCur = (i + 1).ToString();
                        // The template file is parsed again for every page, with only PagCur
                        // changing between passes.
                        string html = ParseHTML.GetTemToParse(filePath, binfo);
                        //构建页面
                        BuildCom.CreateHtml(html, _build.CreateFolder + "/" + buildFileName[i]);
                    }
                }
                else
                {
                    string html = ParseHTML.GetTemToParse(filePath, binfo);
                    //构建页面
                    BuildCom.CreateHtml(html, _build.CreateHtml);
                }
            }
            else if (_build.CustomClass.cc_Type != 3)
            {
                BuildCom.CreateFolder(_build.CreateFolder);
                BuildCom.CreateHtml(_build.HtmlBody, _build.CreateHtml);
            }

        }

        /// <summary>
        /// 根据指定的生成页数 生成文件名列表
        /// </summary>
        /// <param name="PageCount">生成页数</param>
        /// <param name="FileName">生成默认文件名</param>
        internal string[] GetPageFileNameList(int PageCount, string FileName)
        {
            // Page 1 keeps the plain name, and later pages get _n before the extension:
            // ("list.html", 3) gives list.html, list_2.html, list_3.html. A PageCount of 0 returns
            // an empty array, and a negative count throws.
            string[] BuildFileName = new string[PageCount];
            string fname = FileName.Substring(0, FileName.IndexOf('.'));
            string fendname = Path.GetExtension(FileName).TrimStart(new char[] { '.' });
            for (int i = 0; i < PageCount; i++)
            {
                if (i == 0)
                {
                    BuildFileName[i] = FileName;
                }
                else
                {
                    BuildFileName[i] = string.Format("{0}_{1}.{2}", fname, (i + 1).ToString(), fendname);
                }
            }
            return BuildFileName;
        }
        #endregion


    }

}
