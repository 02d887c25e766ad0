/*
 * Carries three strings that describe a build run: an automatic keyword value, an output directory
 * and a path rule.
 */
namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// 创建信息
    /// </summary>
    public class BuildInfo
    {
        private string _taskauto;
        private string _dir;
        /// <summary>
        /// Pattern is only stored; nothing here checks or applies it, and all three fields stay
        /// null until set.
        /// </summary>
        private string _pattern;
        /// <summary>
        /// 自动关键字值
        /// </summary>
        public string TaskAuto
        {
            get { return _taskauto; }
            set { _taskauto = value; }
        }
        /// <summary>
        /// 生成的目录
        /// </summary>
        public string Dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        /// <summary>
        /// 系统路径的规则
        /// </summary>
        public string Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }
    }
}
