using System.Collections.Generic;
using System.Data;
using MelnoLia.Config;

namespace MelnoLia.Parse
{
    /// <summary>
    /// 模板解析的页面状态: the record a template is parsed for (key_table/key_id), how it is parsed
    /// (ParseTemAction, Language), its paging, and what one tag hands on to the next (named data
    /// tables, cached strings, {key} replacements). ParseHTML passes one instance through a whole page.
    /// </summary>
    public class BodyInfo
    {
        public BodyInfo()
        {
            key_id = string.Empty;
            key_table = string.Empty;
            parent_key_id = string.Empty;
            parent_key_table = string.Empty;
            q_key = string.Empty;
            CurrentTemplateGroupGuid = string.Empty;
            Language = MelnoLia.Config.Basic.DefualtLanguag;
            ParseTemAction = ParseEnum.ParseTemAction.Show;
            PageObj = new Repeate.PageAttribute();
            Q_keyArry = new Dictionary<string, string>();
            StandbyDataTable = new Dictionary<string, DataTable>();
            StringCache = new Cache();
        }

        public BodyInfo(string key_table, string key_id)
            : this()
        {
            this.key_table = key_table;
            this.key_id = key_id;
        }

        /// <summary>当前记录所在表</summary>
        public string key_table { get; set; }
        /// <summary>当前记录编号</summary>
        public string key_id { get; set; }
        /// <summary>列表项解析时所属的上级记录</summary>
        public string parent_key_table { get; set; }
        public string parent_key_id { get; set; }
        /// <summary>替换标签配置中的{q_key}</summary>
        public string q_key { get; set; }
        /// <summary>当前模板集guid,为空时用siteinfo.config的TemplateGroup</summary>
        public string CurrentTemplateGroupGuid { get; set; }
        public Language Language { get; set; }
        public ParseEnum.ParseTemAction ParseTemAction { get; set; }
        /// <summary>最近解析的标签配置</summary>
        public TagSql CurrentTagSql { get; set; }
        public Repeate.PageAttribute PageObj { get; set; }
        /// <summary>自定义参数: 模板中的键(如{dy:tablename})替换为值</summary>
        public Dictionary<string, string> Q_keyArry { get; private set; }
        /// <summary>标签dydata存下的数据表,供后面标签的source使用</summary>
        public Dictionary<string, DataTable> StandbyDataTable { get; private set; }
        /// <summary>pagehtml/msghtml等留给cache标签输出的字符串</summary>
        public Cache StringCache { get; private set; }

        /// <summary>A later paged list (a second list, a &lt;plug&gt; tag's) leaves the first one's string standing.</summary>
        public class Cache : Dictionary<string, string>
        {
            public new void Add(string key, string value) { if (!ContainsKey(key)) base.Add(key, value); }
        }

        /// <summary>
        /// Copy for one list item: its own key and parent, sharing the paging and the collections
        /// with the page it came from.
        /// </summary>
        public BodyInfo Clone()
        {
            return (BodyInfo)MemberwiseClone();
        }

        public static class Repeate
        {
            /// <summary>
            /// 分页参数. PageUrl holds $page$ where the page number goes; PageDefaultUrl is the
            /// built file of page 1.
            /// </summary>
            public class PageAttribute
            {
                public PageAttribute()
                {
                    PagCur = "1";
                    Page = PageDefaultUrl = PageFildSort = PageLinage = PageShowFL = PageShowGo = PageUrl = TableName = Where = string.Empty;
                }
                /// <summary>当前页码</summary>
                public string PagCur { get; set; }
                /// <summary>标签的page设置(on)</summary>
                public string Page { get; set; }
                public string PageUrl { get; set; }
                public string PageDefaultUrl { get; set; }
                /// <summary>排序字段</summary>
                public string PageFildSort { get; set; }
                /// <summary>每页条数</summary>
                public string PageLinage { get; set; }
                /// <summary>"1"显示首页尾页</summary>
                public string PageShowFL { get; set; }
                /// <summary>"1"显示跳转</summary>
                public string PageShowGo { get; set; }
                public string TableName { get; set; }
                public string Where { get; set; }
            }
        }
    }
}
