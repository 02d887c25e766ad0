/*
 * Builds the static HTML page for one Video record. GetBuildVideoModel loads the record and uses
 * its custom class to get the output folder and the template, then has BuildCom render the HTML
 * into a build model. Add(model) creates the folder and writes the page. Rev deletes the current
 * file at the same path and writes the page again.
 */
using System.Collections.Generic;
using MelnoLia.BLL;
using MelnoLia.CMS.Page;
using static MelnoLia.Parse.ParseEnum;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Model;

namespace MelnoLia.CMS.Build
{
    class BuildVideo
    {
        /// <summary>
        /// 获取Video生成对象实例
        /// </summary>
        /// <param name="aid">影音ID</param>
        /// <returns></returns>
        internal MelnoLia.Model.CMS.Build.BuildVideo GetBuildVideoModel(int aid)
        { 
            // A missing record leaves the returned build model unset, and no HTML is rendered.
            Model.dorbefen_Video model = new BLL.dorbefen_Video().GetModel(aid);
            MelnoLia.Model.CMS.Build.BuildVideo mvideo = new Model.CMS.Build.BuildVideo();
            Parse.BodyInfo bodyinfo = new Parse.BodyInfo();
            // Rendering runs with the List parse action.
            bodyinfo.ParseTemAction = Parse.ParseEnum.ParseTemAction.List;
            if (model != null)
            {
                mvideo.Video = model;
                // The custom class id goes through ToString and int.Parse, so text that is not an
                // integer throws FormatException.
                int _customclassid = int.Parse(mvideo.Video.CustomClassId.ToString());
                mvideo.CreateFolder = BuildCom.GetDir(_customclassid);
                // The path is the GetDir text followed directly by v_HtmlFile, with no separator
                // added between them.
                mvideo.CreateHtml = mvideo.CreateFolder + mvideo.Video.v_HtmlFile;
                mvideo.Template = new BLL.dorbefen_CustomClass().GetContemplate(_customclassid);
                // BuildCom gets the whole model, so this call has to follow the assignments of the
                // paths and Template above.
                mvideo.HtmlBody = BuildCom.GetTemplateParseHtml(mvideo, bodyinfo);
            }
            return mvideo;
        }

        /// <summary>
        /// 添加一个Video生成记录
        /// </summary>
        /// <param name="id"></param>
        internal void Add(int id)
        {
            MelnoLia.Model.CMS.Build.BuildVideo mvideo = GetBuildVideoModel(id);
            Add(mvideo);
        }

        internal void Add(MelnoLia.Model.CMS.Build.BuildVideo mvideo)
        {
            // The folder is created before the file so that the write has a target directory.
            BuildCom.CreateFolder(mvideo.CreateFolder);
            BuildCom.CreateHtml(mvideo.HtmlBody, mvideo.CreateHtml);
        }
        /// <summary>
        /// 修改一个Video静态文件
        /// </summary>
        /// <param name="id"></param>
        internal void Rev(int id)
        {
            MelnoLia.Model.CMS.Build.BuildVideo mvideo = GetBuildVideoModel(id);
            // Deletes the file at the path that Add writes, so the rebuilt page replaces the old
            // one.
            BuildCom.DelFile(mvideo.CreateFolder + mvideo.Video.v_HtmlFile);
            Add(mvideo);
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
