/*
 * Holds a named table of tag query defaults. Each tag name maps to a TagSql built by position with
 * a table, row count, key field, sort and SQL text. The SQL carries placeholders such as {top},
 * {order}, {where}, {key_id} and {q_key}. The table is filled once on first read and then shared,
 * and GetCorrSqlByIname returns one entry from it.
 */
using System.Collections.Generic;

namespace MelnoLia.Config
{
    public class ParseCorrSql
    {
        /// <summary>
        /// Null until ItemTagSql is first read; the keys added there must be unique, since
        /// Dictionary.Add throws ArgumentException on a repeat.
        /// </summary>
        private static Dictionary<string,TagSql> _itemTagSql;
        private static readonly object _itemTagSqlLock = new object();
        /// <summary>
        /// Looks the name up by exact, case-sensitive match; an unknown name throws
        /// KeyNotFoundException. The returned TagSql is the shared instance, so changing its
        /// properties changes it for later lookups.
        /// </summary>
        public static TagSql GetCorrSqlByIname(string itemName)
        {
            return ItemTagSql[itemName];
        }


        public static Dictionary<string, TagSql> ItemTagSql
        {
            get 
            {
                // Only reads through this getter take the lock; the setter below assigns without
                // it.
                lock (_itemTagSqlLock)
                {
                if (_itemTagSql==null)
                {
                    // Built on first read; the lazy check is locked, so concurrent first requests
                    // wait until the table is complete.
                    _itemTagSql = new Dictionary<string, TagSql>();
                    // The one paging entry: Table dorbefen_Article, Page "on", Linage "10" and
                    // Where "CustomClassId={key_id}" at positions 1, 6, 7 and 9, with no Sql,
                    // unlike every other entry.
                    _itemTagSql.Add("文章分页列表", new TagSql(null, "dorbefen_Article", null, null, null, null, "on", "10", null, "CustomClassId={key_id}", null));
                    // Typical list entry: position 3 gives Top "10", 4 gives Field "art_ID", 8
                    // gives PageSort "art_ID DESC", and 10 gives the Sql with its {top} and
                    // {order} placeholders.
                    _itemTagSql.Add("文章栏目", new TagSql(null, "dorbefen_Article", null, "10", "art_ID", null, null, null, "art_ID DESC", null, "select {top} A.*,C.* from dorbefen_Article as A,dorbefen_CustomClass as C where A.CustomClassId=C.cc_ID  {order}"));
                    // The only entry with a position 0 value, "art_con", which becomes DyData; its
                    // Sql selects one article by {key_id}.
                    _itemTagSql.Add("文章内容", new TagSql("art_con", "dorbefen_Article", null, null, null, null, null, null, null, null, "select * from dorbefen_Article where art_ID={key_id}"));
                    _itemTagSql.Add("当前栏目", new TagSql(null, "dorbefen_CustomClass", null, null, "cc_ID", null, null, null, null, null, "select * from dorbefen_CustomClass where cc_ID={key_id}"));
                    _itemTagSql.Add("下级栏目", new TagSql(null, "dorbefen_CustomClass", null, null, "cc_ID", null, null, null, null, null, "SELECT * FROM dorbefen_CustomClass where cc_P_id={key_id}"));
                    // No {top} or {order}: the Sql fixes its own ORDER BY, and Top stays null.
                    _itemTagSql.Add("栏目_文章头条", new TagSql(null, "dorbefen_Article", null, null, "art_ID", null, null, null, null, null, "select * from dorbefen_Article as A where A.CustomClassId={key_id} and A.art_Attribute LIKE '%h%' order by art_ID desc"));
                    _itemTagSql.Add("栏目_文章列表", new TagSql(null, "dorbefen_Article", null, "10", "art_ID", null, null, null, "art_ID DESC", null, "select {top} A.* from dorbefen_Article as A where A.CustomClassId={key_id} {order}"));
                    _itemTagSql.Add("头条_文章列表", new TagSql(null, "dorbefen_Article", null, "10", "art_ID", null, null, null, "art_ID DESC", null, "select {top} A.*,C.* from dorbefen_Article as A,dorbefen_CustomClass as C where A.CustomClassId=C.cc_ID and A.art_Attribute LIKE '%h%' {order}"));
                    _itemTagSql.Add("推荐_文章列表", new TagSql(null, "dorbefen_Article", null, "10", "art_ID", null, null, null, "art_ID DESC", null, "select {top} A.*,C.* from dorbefen_Article as A,dorbefen_CustomClass as C where A.CustomClassId=C.cc_ID and A.art_Attribute LIKE '%c%' {order}"));
                    _itemTagSql.Add("图文_文章列表", new TagSql(null, "dorbefen_Article", null, "10", "art_ID", null, null, null, "art_ID DESC", null, "select {top} A.* from dorbefen_Article as A where A.art_Attribute LIKE '%a%' {order}"));
                    // Top is null here even though the Sql has {top}, as in the photo class list
                    // below.
                    _itemTagSql.Add("普通_文章列表", new TagSql(null, "dorbefen_Article", null, null, "art_ID", null, null, null, "art_ID DESC", null, "select {top} A.* from dorbefen_Article as A {order}"));
                    // The Sql has a fixed ORDER BY on each article's highest dis_ID, placed after
                    // the {order} placeholder.
                    _itemTagSql.Add("最新评论_文章", new TagSql(null, "dorbefen_Article", null, "10", "art_ID", null, null, null, null, null, "SELECT {top} * FROM dbo.dorbefen_Article AS A WHERE EXISTS(SELECT     - 1 AS Expr1 FROM dbo.dorbefen_Discuss AS D WHERE      (dis_Key_Id = A.art_ID) AND (dis_ConTable = 'dorbefen_Article')) {order} ORDER BY (SELECT  MAX(dis_ID) AS Expr1 FROM dbo.dorbefen_Discuss WHERE (dis_Key_Id = A.art_ID)) DESC"));
                    // Uses a {where} placeholder while its Where argument is null.
                    _itemTagSql.Add("普通_相册图片", new TagSql(null, "dorbefen_PhotoClass", null, null, "pc_ID", null, null, null, "pc_ID DESC", null, "select {top} PC.* from dorbefen_PhotoClass as PC {where} {order}"));
                    _itemTagSql.Add("头条_相册图片", new TagSql(null, "dorbefen_PhotoClass", null, "10", "pc_ID", null, null, null, "pc_ID DESC", null, "select {top} PC.*,C.* from dorbefen_PhotoClass as PC,dorbefen_CustomClass as C where PC.CustomClassId=C.cc_ID and PC.pc_Attribute LIKE '%h%' {order}"));
                    _itemTagSql.Add("推荐_相册图片", new TagSql(null, "dorbefen_PhotoClass", null, "10", "pc_ID", null, null, null, "pc_ID DESC", null, "select {top} PC.*,C.* from dorbefen_PhotoClass as PC,dorbefen_CustomClass as C where PC.CustomClassId=C.cc_ID and PC.pc_Attribute LIKE '%c%' {order}"));
                    _itemTagSql.Add("普通_图片", new TagSql(null, "dorbefen_Photo", null, "10", "p_ID", null, null, null, "p_ID DESC", null, "SELECT {top} * FROM dorbefen_Photo {where} {order}"));
                    _itemTagSql.Add("图文_图片列表", new TagSql(null, "dorbefen_PhotoClass", null, "10", "pc_ID", null, null, null, "pc_ID DESC", null, "select {top} PC.* from dorbefen_PhotoClass as PC where PC.pc_Attribute LIKE '%a%' {order}"));
                    _itemTagSql.Add("图文_视频列表", new TagSql(null, "dorbefen_Video", null, "10", "v_ID", null, null, null, "v_ID DESC", null, "select {top} V.* from dorbefen_Video as V where V.v_Attribute LIKE '%a%' {order}"));
                    _itemTagSql.Add("普通_软件列表", new TagSql(null, "dorbefen_Soft", null, "10", "s_ID", null, null, null, "s_ID DESC", null, "select {top} S.* from dorbefen_Soft as S {where} {order}"));
                    // Filters on {q_key} inside quoted literals and has no {top} or {order}.
                    _itemTagSql.Add("软件栏目", new TagSql(null, "dorbefen_Soft", null, "10", "s_ID", null, null, null, "s_ID DESC", null, "SELECT dbo.dorbefen_CustomClass.*, dbo.dorbefen_Soft.* FROM dbo.dorbefen_CustomClass INNER JOIN dbo.dorbefen_Soft ON dbo.dorbefen_CustomClass.cc_ID = dbo.dorbefen_Soft.CustomClassId INNER JOIN dbo.dorbefen_CustomClass AS CCT ON dbo.dorbefen_CustomClass.cc_P_id = CCT.cc_ID WHERE     (CCT.cc_Name = '{q_key}') OR (dbo.dorbefen_CustomClass.cc_Name = '{q_key}') "));
                    _itemTagSql.Add("最新_软件列表", new TagSql(null, "dorbefen_Soft", null, "10", "s_ID", null, null, null, "s_ID DESC", null, "select {top} S.*,C.* from dorbefen_Soft as S,dorbefen_CustomClass as C where S.CustomClassId=C.cc_ID {order}"));
                    _itemTagSql.Add("头条_主题列表", new TagSql(null, "dorbefen_Special", null, "10", "spe_ID", null, null, null, "spe_ID DESC", null, "select {top} S.*,C.* from dorbefen_Special as S,dorbefen_CustomClass as C where S.CustomClassId=C.cc_ID and S.spe_Attribute LIKE '%h%' {order}"));
                    _itemTagSql.Add("普通_主题列表", new TagSql(null, "dorbefen_Special", null,"10", "spe_ID", null, null, null, "spe_ID DESC", null, "select {top} S.* from dorbefen_Special as S {order}"));
                    _itemTagSql.Add("推荐_主题列表", new TagSql(null, "dorbefen_Special", null, "10", "spe_ID", null, null, null, "spe_ID DESC", null, "select {top} S.*,C.* from dorbefen_Special as S,dorbefen_CustomClass as C where S.CustomClassId=C.cc_ID and S.spe_Attribute LIKE '%c%' {order}"));
                    // Same arguments as the next entry; only the key differs.
                    _itemTagSql.Add("自定义模型列表", new TagSql(null, "dorbefen_ViewContentList", null, "10", "ContentId", null, null, null, "ContentId desc", null, "select {top} F.* from dorbefen_ViewContentList as F {where} {order}"));
                    _itemTagSql.Add("自定义模型", new TagSql(null, "dorbefen_ViewContentList", null, "10", "ContentId", null, null, null, "ContentId desc", null, "select {top} F.* from dorbefen_ViewContentList as F {where} {order}"));
                        
                }
                }
                return _itemTagSql; 
            }
            // Assigning null makes the next read rebuild the defaults; assigning a dictionary
            // replaces the table for all later lookups.
            set 
            {
                _itemTagSql = value; 
            }
        }

    }
}
