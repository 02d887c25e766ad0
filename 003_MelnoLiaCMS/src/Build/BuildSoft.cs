/*
 * Builds the static HTML page for one Soft record. GetBuildSoftModel loads the record and uses its
 * custom class to get the output folder and the template, then has BuildCom render the HTML into a
 * build model. Add(model) creates the folder and writes the page. Rev deletes the file at the same
 * path and then runs the same write.
 */
using System.Collections.Generic;
using MelnoLia.BLL;
using MelnoLia.CMS.Page;
using static MelnoLia.Parse.ParseEnum;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Model;

namespace MelnoLia.CMS.Build
{
    class BuildSoft
    {
        /// <summary>
        /// 获取Soft生成对象实例
        /// </summary>
        /// <param name="aid">栏目ID</param>
        /// <returns></returns>
        internal MelnoLia.Model.CMS.Build.BuildSoft GetBuildSoftModel(int aid)
        { 
            // When no Soft has this id, the method returns an empty build model without rendering.
            Model.dorbefen_Soft model = new BLL.dorbefen_Soft().GetModel(aid);
            MelnoLia.Model.CMS.Build.BuildSoft mSoft = new Model.CMS.Build.BuildSoft();
            Parse.BodyInfo bodyinfo = new Parse.BodyInfo();
            // The List parse action is used for rendering.
            bodyinfo.ParseTemAction = Parse.ParseEnum.ParseTemAction.List;
            if (model != null)
            {
                mSoft.Soft = model;
                // The id reaches int.Parse through its text form, so text that is not an integer
                // throws FormatException.
                int _customclassid = int.Parse(mSoft.Soft.CustomClassId.ToString());
                mSoft.CreateFolder = BuildCom.GetDir(_customclassid);
                // The folder and s_HtmlFile are joined with nothing in between, so the path
                // depends on the exact text GetDir returns.
                mSoft.CreateHtml = mSoft.CreateFolder + mSoft.Soft.s_HtmlFile;
                mSoft.Template = new BLL.dorbefen_CustomClass().GetContemplate(_customclassid);
                // This call comes last since it receives the whole model, including the paths and
                // Template set above.
                mSoft.HtmlBody = BuildCom.GetTemplateParseHtml(mSoft, bodyinfo);          
            }      
            return mSoft;
        }

        /// <summary>
        /// 添加一个Soft生成记录
        /// </summary>
        /// <param name="id"></param>
        internal void Add(int id)
        {
            MelnoLia.Model.CMS.Build.BuildSoft mSoft = GetBuildSoftModel(id);
            Add(mSoft);
        }

        internal void Add(MelnoLia.Model.CMS.Build.BuildSoft mSoft)
        {
            // The folder has to exist before CreateHtml writes the file into it.
            BuildCom.CreateFolder(mSoft.CreateFolder);
            BuildCom.CreateHtml(mSoft.HtmlBody, mSoft.CreateHtml);
        }
        /// <summary>
        /// 修改一个Soft静态文件
        /// </summary>
        /// <param name="id"></param>
        internal void Rev(int id)
        {
            MelnoLia.Model.CMS.Build.BuildSoft mSoft = GetBuildSoftModel(id);
            // Removes the file at the path that Add writes, so the page written next takes its
            // place.
            BuildCom.DelFile(mSoft.CreateFolder + mSoft.Soft.s_HtmlFile);
            Add(mSoft);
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
