/*
 * Builds the static HTML page for one Special record. GetBuildSpecialModel loads the record and
 * uses its custom class to get the output folder and the template, then has BuildCom render the
 * HTML into a build model. Add(model) creates the folder and writes the page. Rev first deletes
 * the existing file at that same path and then performs the same write.
 */
using System.Collections.Generic;
using MelnoLia.BLL;
using MelnoLia.CMS.Page;
using static MelnoLia.Parse.ParseEnum;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Model;

namespace MelnoLia.CMS.Build
{
    class BuildSpecial
    {
        /// <summary>
        /// 获取Special生成对象实例
        /// </summary>
        /// <param name="aid">栏目ID</param>
        /// <returns></returns>
        internal MelnoLia.Model.CMS.Build.BuildSpecial GetBuildSpecialModel(int aid)
        { 
            // If no Special has this id, the method returns the build model with nothing set and
            // renders nothing.
            Model.dorbefen_Special model = new BLL.dorbefen_Special().GetModel(aid);
            MelnoLia.Model.CMS.Build.BuildSpecial mspe = new Model.CMS.Build.BuildSpecial();
            Parse.BodyInfo bodyinfo = new Parse.BodyInfo();
            // Rendering runs with the List parse action.
            bodyinfo.ParseTemAction = Parse.ParseEnum.ParseTemAction.List;
            if (model != null)
            {
                mspe.Special = model;
                // CustomClassId is converted through its text form, so text that is not an integer
                // makes int.Parse throw FormatException.
                int _customclassid = int.Parse(mspe.Special.CustomClassId.ToString());
                mspe.CreateFolder = BuildCom.GetDir(_customclassid);
                // The folder text and spe_HtmlFile are joined with no separator added, so the
                // folder text has to end where the file name begins.
                mspe.CreateHtml = mspe.CreateFolder + mspe.Special.spe_HtmlFile;
                mspe.Template = new BLL.dorbefen_CustomClass().GetContemplate(_customclassid);
                // Rendering runs after the paths and Template are set because BuildCom receives
                // the complete model.
                mspe.HtmlBody = BuildCom.GetTemplateParseHtml(mspe, bodyinfo);          
            }      
            return mspe;
        }

        /// <summary>
        /// 添加一个Special生成记录
        /// </summary>
        /// <param name="id"></param>
        internal void Add(int id)
        {
            MelnoLia.Model.CMS.Build.BuildSpecial mspe = GetBuildSpecialModel(id);
            Add(mspe);
        }

        internal void Add(MelnoLia.Model.CMS.Build.BuildSpecial mspe)
        {
            // Creating the folder first gives CreateHtml a directory to write into.
            BuildCom.CreateFolder(mspe.CreateFolder);
            BuildCom.CreateHtml(mspe.HtmlBody, mspe.CreateHtml);
        }
        /// <summary>
        /// 修改一个Special静态文件
        /// </summary>
        /// <param name="id"></param>
        internal void Rev(int id)
        {
            MelnoLia.Model.CMS.Build.BuildSpecial mspe = GetBuildSpecialModel(id);
            // Deletes the file at the same path that Add writes, so the page written next replaces
            // the old one.
            BuildCom.DelFile(mspe.CreateFolder + mspe.Special.spe_HtmlFile);
            Add(mspe);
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
