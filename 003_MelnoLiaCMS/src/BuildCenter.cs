using MelnoLia.CMS.Build;

namespace MelnoLia.CMS
{
    /// <summary>
    /// Entry points for page generation. Every method returns true once the build call returns, so
    /// a failure shows only as an exception, never as false.
    /// </summary>
    public static class BuildCenter
    {

        /// <summary>
        /// 生成指定ID文章栏目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BuildArticleAdd(int id)
        {
            // A new builder is made per call, so no state is carried between builds.
            BuildArticle mart = new BuildArticle();
            mart.Add(id);
            return true;
        }
        
        /// <summary>
        /// 更新指定对象生成HTML
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BuildArticleUp(int id)
        {
            BuildArticle mart = new BuildArticle();
            // Rev deletes the existing file before it writes the new one. If an exception is
            // thrown between the two steps, the page is left missing.
            mart.Rev(id);
            return true;
        }

        /// <summary>
        /// 生成PhotoClass对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool PhotoClassAdd(int id)
        {
            BuildPhotoClass mPhotoClass = new BuildPhotoClass();
            mPhotoClass.Add(id);
            return true;
        }


        /// <summary>
        /// 更新一个PhotoClass对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool PhotoClassUp(int id)
        {
            BuildPhotoClass mPhotoClass = new BuildPhotoClass();
            mPhotoClass.Rev(id);
            return true;
        }

        /// <summary>
        /// 生成Video对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool VideoAdd(int id)
        {
            BuildVideo mvideo = new BuildVideo();
            mvideo.Add(id);
            return true;
        }

        /// <summary>
        /// 更新Video对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool VideoUp(int id)
        {
            BuildVideo mvideo = new BuildVideo();
            mvideo.Rev(id);
            return true;
        }

        /// <summary>
        /// 生成Soft文章栏目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BuildSoftAdd(int id)
        {
            // The name is fully qualified because MelnoLia.Model.CMS.Build has a class of the same
            // name.
            MelnoLia.CMS.Build.BuildSoft mSoft = new MelnoLia.CMS.Build.BuildSoft();
            mSoft.Add(id);
            return true;
        }

        /// <summary>
        /// 更新指定对象生成HTML
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BuildSoftUp(int id)
        {
            MelnoLia.CMS.Build.BuildSoft mSoft = new MelnoLia.CMS.Build.BuildSoft();
            mSoft.Rev(id);
            return true;
        }

        /// <summary>
        /// 生成Special文章栏目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SpecialAdd(int id)
        {
            // The name is fully qualified because MelnoLia.Model.CMS.Build also defines
            // BuildSpecial.
            MelnoLia.CMS.Build.BuildSpecial mspe = new MelnoLia.CMS.Build.BuildSpecial();
            mspe.Add(id);
            return true;
        }

        /// <summary>
        /// 更新指定对象生成HTML
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SpecialUp(int id)
        {
            MelnoLia.CMS.Build.BuildSpecial mspe = new MelnoLia.CMS.Build.BuildSpecial();
            mspe.Rev(id);
            return true;
        }

        /// <summary>
        /// 生成Content(自定义内容)对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BuildContentAdd(int id)
        {
            MelnoLia.CMS.Build.BuildContent mcontent = new MelnoLia.CMS.Build.BuildContent();
            mcontent.Add(id);
            return true;
        }

        /// <summary>
        /// 生成CustomClass对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BuildCustomClassUp(int id)
        {
            // Despite the "Up" in its name, this calls Add rather than Rev.
            MelnoLia.CMS.Build.BuildCustomClass mCustomClass = new MelnoLia.CMS.Build.BuildCustomClass();
            mCustomClass.Add(id);
            return true;
        }

    
    }
}
