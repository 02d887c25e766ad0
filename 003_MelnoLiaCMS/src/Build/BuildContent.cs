namespace MelnoLia.CMS.Build
{
    /// <summary>
    /// Builds one static HTML page for a custom-content (dorbefen_Content) record from the content
    /// template of its custom class, the same way BuildArticle does for an article.
    /// </summary>
    class BuildContent
    {
        /// <summary>
        /// 获取Content生成对象实例
        /// </summary>
        /// <param name="id">内容ID</param>
        internal MelnoLia.Data.Build.BuildContent GetBuildContentModel(int id)
        {
            MelnoLia.Data.Model.dorbefen_Content model = new MelnoLia.Basic.BLL.dorbefen_Content().GetModel(id);
            MelnoLia.Data.Build.BuildContent mcon = new MelnoLia.Data.Build.BuildContent();
            Parse.BodyInfo bodyinfo = new Parse.BodyInfo();
            bodyinfo.ParseTemAction = Parse.ParseEnum.ParseTemAction.List;
            if (model != null)
            {
                mcon.content = model;
                mcon.CreateFolder = BuildCom.GetDir(model.CustomClassId);
                mcon.CreateHtml = mcon.CreateFolder + model.HtmlFile;
                mcon.Template = new BLL.dorbefen_CustomClass().GetContemplate(model.CustomClassId);
                mcon.HtmlBody = BuildCom.GetTemplateParseHtml(mcon, bodyinfo);
            }
            return mcon;
        }

        /// <summary>
        /// 添加一个Content生成记录
        /// </summary>
        internal void Add(int id)
        {
            MelnoLia.Data.Build.BuildContent mcon = GetBuildContentModel(id);
            BuildCom.CreateFolder(mcon.CreateFolder);
            BuildCom.CreateHtml(mcon.HtmlBody, mcon.CreateHtml);
        }
    }
}
