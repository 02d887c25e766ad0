/*
 * Re-exposes MelnoLia.Utility.xyurl under MelnoLia.Plug with the same name, adding nothing.
 */
namespace MelnoLia.Plug
{
    public class xyurl:MelnoLia.Utility.xyurl
    {
        public xyurl()
        {
        }
    }

}
