/*
 * Exposes MelnoLia.Utility.xytools under MelnoLia.Plug without adding anything.
 */
namespace MelnoLia.Plug
{
    /// <summary>
    /// 数据处理类
    /// </summary>
    public class tools:MelnoLia.Utility.xytools
    { 
        public tools()
        { }
        
    }
}
