using MelnoLia.Config;


namespace MelnoLia.CMS.SystemInfo
{
    /// <summary>
    /// 站点系统信息
    /// </summary>
    public class SystemInfo
    {

    }
}
