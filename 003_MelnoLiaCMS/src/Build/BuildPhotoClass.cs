/*
 * Builds the static HTML page for one PhotoClass record, following the same steps as the other
 * content builders. GetBuildPhotoClassModel loads the record, gets the output folder and the
 * template from its custom class, and renders the HTML with BuildCom. Add(model) creates the
 * folder and writes the page. Rev deletes the existing file at the same path before writing again.
 */
using System.Collections.Generic;
using MelnoLia.BLL;
using MelnoLia.CMS.Page;
using static MelnoLia.Parse.ParseEnum;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Model;

namespace MelnoLia.CMS.Build
{
    class BuildPhotoClass
    {
        /// <summary>
        /// 获取PhotoClass生成对象实例
        /// </summary>
        /// <param name="aid">图片ID</param>
        /// <returns></returns>
        internal MelnoLia.Model.CMS.Build.BuildPhotoClass GetBuildPhotoClassModel(int aid)
        { 
            // If no PhotoClass has this id, the method returns an empty build model and does no
            // rendering.
            Model.dorbefen_PhotoClass model = new BLL.dorbefen_PhotoClass().GetModel(aid);
            MelnoLia.Model.CMS.Build.BuildPhotoClass mPhotoClass = new Model.CMS.Build.BuildPhotoClass();
            Parse.BodyInfo bodyinfo = new Parse.BodyInfo();
            // Rendering uses the List parse action.
            bodyinfo.ParseTemAction = Parse.ParseEnum.ParseTemAction.List;
            if (model != null)
            {
                mPhotoClass.PhotoClass = model;
                // int.Parse runs on the text of CustomClassId, so text that is not an integer
                // throws FormatException before any path is built.
                int _customclassid = int.Parse(mPhotoClass.PhotoClass.CustomClassId.ToString());
                mPhotoClass.CreateFolder = BuildCom.GetDir(_customclassid);
                // No separator is inserted, so the file path is the GetDir result followed
                // directly by pc_HtmlFile.
                mPhotoClass.CreateHtml = mPhotoClass.CreateFolder + mPhotoClass.PhotoClass.pc_HtmlFile;
                mPhotoClass.Template = new BLL.dorbefen_CustomClass().GetContemplate(_customclassid);
                // This step must follow the assignments above because BuildCom receives the whole
                // model, including its paths and Template.
                mPhotoClass.HtmlBody = BuildCom.GetTemplateParseHtml(mPhotoClass, bodyinfo);
            }
            return mPhotoClass;
        }

        /// <summary>
        /// 添加一个PhotoClass生成记录
        /// </summary>
        /// <param name="id"></param>
        internal void Add(int id)
        {
            MelnoLia.Model.CMS.Build.BuildPhotoClass mPhotoClass = GetBuildPhotoClassModel(id);
            Add(mPhotoClass);
        }

        internal void Add(MelnoLia.Model.CMS.Build.BuildPhotoClass mPhotoClass)
        {
            // The folder is created first so that CreateHtml has a directory to write into.
            BuildCom.CreateFolder(mPhotoClass.CreateFolder);
            BuildCom.CreateHtml(mPhotoClass.HtmlBody, mPhotoClass.CreateHtml);
        }
        /// <summary>
        /// 修改一个 静态文件
        /// </summary>
        /// <param name="id"></param>
        internal void Rev(int id)
        {
            MelnoLia.Model.CMS.Build.BuildPhotoClass mPhotoClass = GetBuildPhotoClassModel(id);
            // Deletes the file at the same path that Add writes, so the rebuilt page takes the
            // place of the old one.
            BuildCom.DelFile(mPhotoClass.CreateFolder + mPhotoClass.PhotoClass.pc_HtmlFile);
            Add(mPhotoClass);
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
