/*
 * Carries the options of one template tag as strings plus one flag: table, row count, key field,
 * paging, sort, filter, query key, SQL text, language and display choices. The params constructor
 * assigns the first eleven arguments by position, which is how ParseCorrSql builds its defaults.
 * The remaining options are set through properties.
 */
using System;

namespace MelnoLia.Config
{
    /// <summary>
    /// Every field is a string or a bool, so serializing an instance captures its whole state.
    /// </summary>
    [Serializable]
    public class TagSql
    {
        
        private string _dyData ;
        private string _table ;
        private string _msg;
        private string _msghtml;
        private string _top ;
        private string _field ;
        private string _source;
        private string _page;
        private string _pageurl ;
        private string _pagedefaulturl;
        private string _pagehtml;        
        private string _linage ;
        /// <summary>
        /// Same values as Settings.TagSqlDefault.PageShowFL and PageShowGo; neither constructor
        /// changes them.
        /// </summary>
        private string _pageshowfl = "1";
        private string _pageshowgo = "0";
        private string _pageSort ;
        private string _where ;
        private string _qkey ;
        private string _sql ;
        private string _language;
        private string _convertRowToColumn;/*行转列*/
        private bool _convertRowToColumnIsA;/*是否含有链接**/
        private string _columTreeStyle;/*栏目树自定义样式**/
        private string _englishColumn;/*英文栏目**/

        /// <summary>
        /// Positions map as 0 DyData, 1 Table, 2 Msg, 3 Top, 4 Field, 5 Source, 6 Page, 7 Linage, 8
        /// PageSort, 9 Where, 10 Sql; arguments past 10 are ignored. Calling with a single null
        /// passes a null array, and obj.Length throws.
        /// </summary>
        public TagSql(params object[] obj)
        {
            for (int i = 0; i < obj.Length; i++)
            {
                // Null arguments and those whose ToString is empty are skipped, leaving the field
                // at its default; other values are stored as text, so the number 10 would become
                // "10".
                if (obj[i] != null && obj[i].ToString()!= "")
                {
                    string value = obj[i].ToString();
                    switch (i)
                    {
                        case 0 :
                            _dyData = value ;
                             break ;
                        case 1:
                              _table = value;
                         break ;
                        case 2:
                              _msg = value;
                         break ;
                        case 3 :
                              _top= value;
                         break ;
                        case 4 :
                              _field = value;
                         break ;
                        case 5 :
                              _source = value;
                         break ;
                        case 6 :
                              _page = value;
                         break ;                        
                        case 7 :
                              _linage = value;
                         break ;
                        case 8 :
                              _pageSort = value;
                         break ;
                        case 9 :
                              _where = value;
                         break ;
                        case 10 :
                              // Goes through the Sql property, whose setter only assigns, so the
                              // effect matches the direct field writes.
                              Sql = value;
                         break ;
                    }
                }     
            }
        }

        /// <summary>
        /// Leaves all strings null except PageShowFL "1" and PageShowGo "0", and leaves
        /// ConvertRowToColumnIsA false.
        /// </summary>
        public TagSql() { }


        /// <summary>
        /// 调用数据项名称
        /// </summary>
        public string DyData
        {
            get
            {
                return _dyData;
            }
            set
            {
                _dyData = value;
            }
        }        
        /// <summary>
        /// 数据表名
        /// </summary>
        public string Table
        {
            get
            {
                return _table ;
            }
            set
            {
                _table = value ;
            }
        }
        /// <summary>
        /// Position 2 of the constructor; every ParseCorrSql entry passes null here.
        /// </summary>
        public string Msg
        {
            get
            {
                return _msg;
            }
            set
            {
                _msg = value;
            }
        }
        /// <summary>
        /// Not set by either constructor.
        /// </summary>
        public string MsgHtml
        {
            get
            {
                return _msghtml;
            }
            set
            {
                _msghtml = value;
            }
        }
        /// <summary>
        /// 输出数量
        /// </summary>
        public string Top
        {
            // A count kept as text, such as "10" in ParseCorrSql.
            get
            {
                return _top ;
            }
            set
            {
                _top = value ;
            }
        }
        /// <summary>
        /// 表格字段
        /// </summary>
        public string Field
        {
            get
            {
                return _field ;
            }
            set
            {
                _field = value ;
            }
        }
        /// <summary>
        /// 图片来源表格
        /// </summary>
        public string Source
        {
            get
            {
                return _source ;
            }
            set
            {
                _source = value ;
            }
        }
        /// <summary>
        /// 分页
        /// </summary>
        public string Page
        {
            // Position 6; ParseCorrSql sets "on" only for its paging entry.
            get
            {
                return _page ;
            }
            set
            {
                _page = value ;
            }
        }
        /// <summary>
        /// 翻页布局形式
        /// </summary>
        public string PageUrl
        {
            get
            {
                return _pageurl ;
            }
            set
            {
                _pageurl = value ;
            }
        }
        /// <summary>
        /// 替换默认翻页
        /// </summary>
        public string PageDefaultUrl
        {
            get
            {
                return _pagedefaulturl;
            }
            set
            {
                _pagedefaulturl = value;
            }
        }
        public string PageHtml
        {
            get
            {
                return _pagehtml;
            }
            set
            {
                _pagehtml = value;
            }
        }
        /// <summary>
        /// 传入栏目链接用
        /// </summary>
        public string Linage
        {
            // Position 7; ParseCorrSql's paging entry passes "10".
            get
            {
                return _linage ;
            }
            set
            {
                _linage = value ;
            }
        }
        public string PageShowFL
        {
            get
            {
                return _pageshowfl;
            }
            set
            {
                _pageshowfl = value;
            }
        }
        public string PageShowGo
        {
            get
            {
                return _pageshowgo;
            }
            set
            {
                _pageshowgo = value;
            }
        }
        /// <summary>
        /// 排序字段及排序方式
        /// </summary>
        public string PageSort
        {
            // Position 8, a field with a direction such as "art_ID DESC".
            get
            {
                return _pageSort;
            }
            set
            {
                _pageSort = value ;
            }
        }
        /// <summary>
        /// 语句where条件如（where UN=‘tt’）
        /// </summary>
        public string Where
        {
            // Position 9, a condition such as "CustomClassId={key_id}" in ParseCorrSql's paging
            // entry.
            get
            {
                return _where;
            }
            set
            {
                _where = value;
            }
        }
        /// <summary>
        /// 查询关键字
        /// </summary>
        public string Qkey
        {
            // Set only through this property; neither constructor fills it.
            get
            {
                return _qkey;
            }
            set
            {
                _qkey = value;
            }
        }
        /// <summary>
        /// 修正Sql语句，自定义
        /// </summary>
        public string Sql
        {
            // Position 10; ParseCorrSql's queries keep placeholders like {top}, {order} and
            // {key_id} in this text.
            get
            {
                return _sql ;
            }
            set
            {
                _sql= value ;
            }
        }
        /// <summary>
        /// 语种
        /// </summary>
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }
        /// <summary>
        /// 把标签中换行转行成列
        /// </summary>
        public string ConvertRowToColumn
        {
            get { return _convertRowToColumn; }
            set { _convertRowToColumn = value; }
        }

        /// <summary>
        /// 行转列时是否含有链接
        /// </summary>
        public bool ConvertRowToColumnIsA
        {
            // Defaults to false; the only option that is not a string.
            get { return _convertRowToColumnIsA; }
            set { _convertRowToColumnIsA = value; }
        }
        /// <summary>
        /// 栏目树样式
        /// </summary>
        public string ColumTreeStyle
        {
            get { return _columTreeStyle; }
            set { _columTreeStyle = value; }
        }
        /// <summary>
        /// 英文栏目
        /// </summary>
        public string EnglishColumn
        {
            get { return _englishColumn; }
            set { _englishColumn = value; }
        }

 

    }
}
