/*
 * Builds the static HTML page for one article record. GetBuildArticleModel loads the article,
 * takes the output folder and the template from the article's custom class, and has BuildCom
 * render the HTML into a build model. Add(model) creates that folder and writes the HTML to the
 * file path. Rev rebuilds the model, deletes the file at the same path and then runs the same
 * write.
 */
using System.Collections.Generic;
using MelnoLia.BLL;
using MelnoLia.CMS.Page;
using static MelnoLia.Parse.ParseEnum;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Model;

namespace MelnoLia.CMS.Build
{
    class BuildArticle
    {
        /// <summary>
        /// 获取Article生成对象实例
        /// </summary>
        /// <param name="aid">文章ID</param>
        /// <returns></returns>
        internal MelnoLia.Model.CMS.Build.BuildArticle GetBuildArticleModel(int aid)
        { 
            // If no article has this id, the method returns the new build model without setting
            // any of its properties, and nothing is rendered.
            Model.dorbefen_Article model = new BLL.dorbefen_Article().GetModel(aid);
            MelnoLia.Model.CMS.Build.BuildArticle mart = new Model.CMS.Build.BuildArticle();
            Parse.BodyInfo bodyinfo = new Parse.BodyInfo();
            // Rendering runs with the List parse action.
            bodyinfo.ParseTemAction = Parse.ParseEnum.ParseTemAction.List;
            if (model != null)
            {
                mart.Article = model;
                // CustomClassId goes through its text form into int.Parse, so a value whose text
                // is not an integer throws FormatException here.
                int _customclassid = int.Parse(mart.Article.CustomClassId.ToString());
                mart.CreateFolder = BuildCom.GetDir(_customclassid);
                // The folder and file name are joined with no separator added, so the text GetDir
                // returns is placed directly in front of art_HtmlFile.
                mart.CreateHtml = mart.CreateFolder + mart.Article.art_HtmlFile;
                mart.Template = new BLL.dorbefen_CustomClass().GetContemplate(_customclassid);
                // Rendering comes last because it receives the whole model, including the paths
                // and Template set just above.
                mart.HtmlBody = BuildCom.GetTemplateParseHtml(mart, bodyinfo);          
            }      
            return mart;
        }

        /// <summary>
        /// 添加一个Article生成记录
        /// </summary>
        /// <param name="id"></param>
        internal void Add(int id)
        {
            MelnoLia.Model.CMS.Build.BuildArticle mart = GetBuildArticleModel(id);
            Add(mart);
        }

        internal void Add(MelnoLia.Model.CMS.Build.BuildArticle mart)
        {
            // The folder is created before the file is written so the write has a directory to go
            // into.
            BuildCom.CreateFolder(mart.CreateFolder);
            BuildCom.CreateHtml(mart.HtmlBody, mart.CreateHtml);
        }
        /// <summary>
        /// 修改一个Article静态文件
        /// </summary>
        /// <param name="id"></param>
        internal void Rev(int id)
        {
            MelnoLia.Model.CMS.Build.BuildArticle mart = GetBuildArticleModel(id);
            // Deletes the file at the same folder-plus-name path that Add writes, so the rebuilt
            // page takes the place of the old one.
            BuildCom.DelFile(mart.CreateFolder + mart.Article.art_HtmlFile);
            Add(mart);
        }
        /// <summary>
        /// 删除设置了共用静态页的生成文件
        /// </summary>
        /// <param name="bl">一个生成实例的泛型</param>
        internal void DelFieldCon_Build(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
        }

        /// <summary>
        /// 重新生成设置了共用静态页的生成文件
        /// </summary>
        /// <param name="bl">一个生成实例的泛型</param>
        internal void ReBuildFieldCon(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
        }
    
    }
           

}
