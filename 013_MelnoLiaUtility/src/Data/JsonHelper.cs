using System.Data;
using Newtonsoft.Json;

namespace MelnoLia.Utility.Data
{
    /// <summary>
    /// DataTable 转 JSON (Newtonsoft.Json)
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 行对象数组，如 [{"Id":1,"Name":"a"}]
        /// </summary>
        public static string DataTableToJsonClear(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>
        /// 同 DataTableToJsonClear
        /// </summary>
        public static string DataTable2Json(DataTable dt)
        {
            return DataTableToJsonClear(dt);
        }
    }
}
