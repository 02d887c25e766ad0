/*
 * Serves a configurable JSON data endpoint. The id query parameter selects a dorbefen_API record
 * whose settings fix the table, the request method, the allowed referrer hosts and IPs, the input
 * columns, and whether the call lists rows, returns matching rows, inserts, updates or deletes.
 * Page_Load runs Answer and writes its result; Answer checks the method, referrer host and IP,
 * then stores the active parameter collection in values before any SQL is built. Input column
 * names map to @p0, @p1… by position and Params binds each to the request value of the same name,
 * so Where, Params and the insert and update builders must keep the same column order.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MelnoLia.Utility;
using MelnoLia.Utility.Data;

namespace MelnoLia.Web.API
{
    /// <summary>
    /// 数据接口 /API/?id= : 按后台"数据接口"(Manage/API)的设置读写 KeyTable
    /// UseType 1 列表 2 单条 3 添加 4 修改 5 删除; RequestMode 1 GET 2 POST
    /// </summary>
    public class index : System.Web.UI.Page
    {
        /// <summary>
        /// Set by Answer to QueryString or Form before Rows, Refused or Params read it; it is null
        /// until then.
        /// </summary>
        NameValueCollection values;

        protected void Page_Load(object sender, EventArgs e)
        {
            string answer;
            try
            {
                answer = Answer(new MelnoLia.Basic.BLL.dorbefen_API().GetModel(SafeConvert.ToInt(Request.QueryString["id"])));
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
                // Any exception, including database errors, is logged and replaced by a generic
                // message so the response stays JSON.
                answer = "接口出错";
            }
            Response.Clear();
            Response.ContentType = "application/json";
            // Answers starting with "[" are JSON arrays from Rows and are written as they are;
            // every other answer is a plain message and is serialized to a quoted JSON string.
            Response.Write(answer.StartsWith("[") ? answer : Newtonsoft.Json.JsonConvert.SerializeObject(answer));
            // Response.End stops the page here so no page markup follows the JSON.
            Response.End();
        }

        protected string Answer(MelnoLia.Data.Model.dorbefen_API api)
        {
            if (api == null)
            {
                return "接口不存在";
            }
            bool isGet = api.RequestMode == 1;
            // RequestMode 1 requires GET; any other value requires POST.
            if (Request.HttpMethod != (isGet ? "GET" : "POST"))
            {
                return "请求方式错误";
            }
            // A request without a Referer header is checked as the empty host, so it fails
            // whenever a domain list is set.
            if (!Listed(api.IsDomain, Request.UrlReferrer == null ? "" : Request.UrlReferrer.Host))
            {
                return "域名未授信";
            }
            if (!Listed(api.IsIpList, xytools.GetIp))
            {
                return "IP未授信";
            }
            // Inputs are read only from the collection that matches the required method.
            values = isGet ? Request.QueryString : Request.Form;
            string[] input = Split(api.InputColum);
            switch (api.UseType)
            {
                case 1:
                    // A list ignores the input columns and uses only StaticWhere, returning at
                    // most ReturnData rows.
                    return Rows(api, new string[0]);
                case 2:
                    return Rows(api, input);
                case 3:
                    // With InputColum "title,cid" the SQL is insert into T(title,cid) values
                    // (@p0,@p1); Refused runs first, and its message, if any, is returned instead.
                    return Refused(api, input, null) ?? Execute(string.Format("insert into {0}({1}) values ({2})", api.KeyTable,
                        string.Join(",", input), string.Join(",", input.Select((c, i) => "@p" + i))), input, "添加成功");
                case 4:
                    // The first input column is the key: with "id,title,cid" the SQL is update T
                    // set title=@p1,cid=@p2 where id=@p0, and the key's row is left out of the
                    // duplicate check.
                    return Refused(api, input, input[0]) ?? Execute(string.Format("update {0} set {1} where {2}=@p0", api.KeyTable,
                        string.Join(",", input.Skip(1).Select((c, i) => c + "=@p" + (i + 1))), input[0]), input, "修改成功");
                case 5:
                    // All input columns together form the delete condition.
                    return Execute(string.Format("delete from {0} where {1}", api.KeyTable, Where(input)), input, "删除成功");
            }
            return "接口类型错误";
        }

        /// <summary>
        /// 列表/单条: 返回字段, 固定条件与输入字段相等, 至多 ReturnData 条, 按第一个字段倒序
        /// </summary>
        protected string Rows(MelnoLia.Data.Model.dorbefen_API api, string[] input)
        {
            string where = Where(input);
            if (!string.IsNullOrEmpty(api.StaticWhere))
            {
                where = "(" + api.StaticWhere + ") and " + where;
            }
            // The sort column is the name in the first row of the table's column list, used for
            // the descending order.
            string first = BasicServer.GetAllColumsByTableName(api.KeyTable).Rows[0]["name"].ToString();
            string sql = string.Format("select top {0} {1} from {2} where {3} order by {4} desc", api.ReturnData, api.ShowColum, api.KeyTable, where, first);
            return JsonHelper.DataTableToJsonClear(DbHelperSQL.Query(sql, Params(input)).Tables[0]);
        }

        /// <summary>
        /// 添加/修改: 非空字段不能为空, 不重复字段不能与其他行相同(修改时不比较本行)
        /// </summary>
        protected string Refused(MelnoLia.Data.Model.dorbefen_API api, string[] input, string key)
        {
            // Only configured columns that are also input columns are checked, and the order of
            // the configured list decides which message is returned.
            foreach (string c in Split(api.NoDataCoumList).Where(input.Contains))
            {
                if (string.IsNullOrEmpty(values[c]))
                {
                    return c + "不能为空";
                }
            }
            foreach (string c in Split(api.NoRepeatColumList).Where(input.Contains))
            {
                string sql = string.Format("select count(1) from {0} where {1}=@p0", api.KeyTable, c);
                SqlParameter[] ps = { new SqlParameter("@p0", values[c] ?? ""), new SqlParameter("@p1", key == null ? "" : values[key] ?? "") };
                // For an update, " and key<>@p1" leaves out the row being saved, so a row keeping
                // its own unchanged value is not refused; @p1 is bound even when the insert SQL
                // doesn't use it.
                if (DbHelperSQL.Exists(key == null ? sql : sql + " and " + key + "<>@p1", ps))
                {
                    return c + "已存在";
                }
            }
            return null;
        }

        protected string Execute(string sql, string[] input, string done)
        {
            // The affected-row count decides the message: zero rows, such as an update whose key
            // matches nothing, gives 没有找到数据.
            return DbHelperSQL.ExecuteSql(sql, Params(input)) > 0 ? done : "没有找到数据";
        }

        protected string Where(string[] input)
        {
            // ["cid","type"] gives "cid=@p0 and type=@p1"; with no inputs the condition is 1=1, so
            // the SQL stays valid.
            return input.Length == 0 ? "1=1" : string.Join(" and ", input.Select((c, i) => c + "=@p" + i));
        }

        protected SqlParameter[] Params(string[] input)
        {
            // Missing request values bind as empty strings, not DBNull.
            return input.Select((c, i) => new SqlParameter("@p" + i, values[c] ?? "")).ToArray();
        }

        protected static string[] Split(string list)
        {
            // Empty pieces are dropped and the rest trimmed, so "a, b,," gives ["a","b"].
            return (list ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }

        /// <summary>
        /// 未填写时不限制, 否则必须在逗号分隔的列表中
        /// </summary>
        protected static bool Listed(string list, string value)
        {
            // The comparison ignores case, so the list "Example.com, b.net" admits the host
            // "example.com".
            return string.IsNullOrEmpty(list) || Split(list).Contains(value, StringComparer.OrdinalIgnoreCase);
        }
    }
}
