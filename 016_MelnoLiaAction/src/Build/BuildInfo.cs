using System;

namespace MelnoLia.Action.Build
{
    /// <summary>
    /// 生成设置 (bulid.config) as the editing pages use it.
    /// </summary>
    public class BuildInfo
    {
        /// <summary>
        /// 获取生成规则: the Pattern of bulid.config with 年月日时分秒 replaced by the current time,
        /// e.g. "html/年月" gives "html/202403".
        /// </summary>
        public string GetBuildPattern()
        {
            MelnoLia.Data.Build.BuildInfo info = MelnoLia.Config.BuildInfo.GetBuildInfo();
            string pattern = info != null ? info.Pattern : string.Empty;
            DateTime now = DateTime.Now;
            return pattern.Replace("年", now.Year.ToString("D4")).Replace("月", now.Month.ToString("D2")).Replace("日", now.Day.ToString("D2"))
                .Replace("时", now.Hour.ToString("D2")).Replace("分", now.Minute.ToString("D2")).Replace("秒", now.Second.ToString("D2"));
        }
    }
}
