/*
 * Represents one advertisement from dorbefen_Ads: its type code, material (a resource URL, text,
 * text style or content), link, display window and click and view counters. Each column has a
 * private field and an unchecked get/set property. Nothing here ties ads_Type to the content
 * fields, so every content field can be filled whatever the type.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_Ads]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_Ads {
        #region 字段
        private int _ads_id;
        private string _ads_name;
        /// <summary>
        /// ads_Type is an int code rather than an enum; values outside those listed on the
        /// property, and the default 0, are stored as given.
        /// </summary>
        private int _ads_type;
        /// <summary>
        /// ads_Blank is a string rather than a bool, so which spellings count as yes or no is
        /// decided by the code that reads it.
        /// </summary>
        private string _ads_blank;
        /// <summary>
        /// Click and view counts start at 0 and nothing here increments them; as ints they top out
        /// at 2,147,483,647.
        /// </summary>
        private int _ads_click;
        private int _ads_view;
        private string _ads_con;
        private string _ads_resurl;
        private string _ads_href;
        private string _ads_text;
        private string _ads_textstyle;
        /// <summary>
        /// Start and end are nullable with no ordering check, so an end before the start, or a
        /// missing bound, is stored exactly as set.
        /// </summary>
        private Nullable<DateTime> _ads_starttime;
        private Nullable<DateTime> _ads_endtime;
        /// <summary>
        /// ads_AddTime also starts null; no time is stamped on construction.
        /// </summary>
        private Nullable<DateTime> _ads_addtime;
        #endregion

        #region 构造函数
        public dorbefen_Ads() { }
        #endregion

        #region 属性
        /// <summary>
        /// 广告ID
        /// </summary>
        public int ads_ID {
            get { return _ads_id; }
            set { _ads_id = value; }
        }
        /// <summary>
        /// 广告名称
        /// </summary>
        public string ads_Name {
            get { return _ads_name; }
            set { _ads_name = value; }
        }
        /// <summary>
        /// 广告类型 1,图片,2,Flash;3,文字;4,代码
        /// </summary>
        public int ads_Type {
            get { return _ads_type; }
            set { _ads_type = value; }
        }
        /// <summary>
        /// 是否允许客户端拦截
        /// </summary>
        public string ads_Blank {
            get { return _ads_blank; }
            set { _ads_blank = value; }
        }
        /// <summary>
        /// 点击次数
        /// </summary>
        public int ads_Click {
            get { return _ads_click; }
            set { _ads_click = value; }
        }
        /// <summary>
        /// 访问次数
        /// </summary>
        public int ads_View {
            get { return _ads_view; }
            set { _ads_view = value; }
        }
        /// <summary>
        /// 广告素材内容主要用于文字形式
        /// </summary>
        public string ads_Con {
            get { return _ads_con; }
            set { _ads_con = value; }
        }
        /// <summary>
        /// Flash或者图片地址
        /// </summary>
        public string ads_ResUrl {
            get { return _ads_resurl; }
            set { _ads_resurl = value; }
        }
        /// <summary>
        /// 文字链接与广告关联的URL
        /// </summary>
        public string ads_Href {
            get { return _ads_href; }
            set { _ads_href = value; }
        }
        /// <summary>
        /// 文字形式广告素材
        /// </summary>
        public string ads_Text {
            get { return _ads_text; }
            set { _ads_text = value; }
        }
        /// <summary>
        /// 文字广告的字体样式
        /// </summary>
        public string ads_TextStyle {
            get { return _ads_textstyle; }
            set { _ads_textstyle = value; }
        }
        /// <summary>
        /// 广告开始日期
        /// </summary>
        public Nullable<DateTime> ads_StartTime {
            get { return _ads_starttime; }
            set { _ads_starttime = value; }
        }
        /// <summary>
        /// 广告结束日期
        /// </summary>
        public Nullable<DateTime> ads_EndTime {
            get { return _ads_endtime; }
            set { _ads_endtime = value; }
        }
        /// <summary>
        /// 添加日期
        /// </summary>
        public Nullable<DateTime> ads_AddTime {
            get { return _ads_addtime; }
            set { _ads_addtime = value; }
        }
        #endregion
    }
}
