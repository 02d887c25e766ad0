using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 文章实体
 /// </summary>
 public class dorbefen_Article
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Article()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int art_ID
  {
   // Plain int, so an unassigned instance reads 0 here rather than null.
   set;
   get;
  }
  /// <summary>
  /// 属性
  /// </summary>
  public string art_Attribute
  {
   set;
   get;
  }
  /// <summary>
  /// 标题
  /// </summary>
  public string art_Title
  {
   set;
   get;
  }
  /// <summary>
  /// 副标题
  /// </summary>
  public string art_AbTitle
  {
   set;
   get;
  }
  /// <summary>
  /// 标题颜色
  /// </summary>
  public string art_TitleColor
  {
   set;
   get;
  }
  /// <summary>
  /// TAGS
  /// </summary>
  public string art_Tags
  {
   set;
   get;
  }
  /// <summary>
  /// 来源
  /// </summary>
  public string art_From
  {
   set;
   get;
  }
  /// <summary>
  /// 作者
  /// </summary>
  public string art_Author
  {
   set;
   get;
  }
  /// <summary>
  /// 图片
  /// </summary>
  public string art_Pic
  {
   set;
   get;
  }
  /// <summary>
  /// 摘要内容
  /// </summary>
  public string art_AbCon
  {
   set;
   get;
  }
  /// <summary>
  /// 文章内容
  /// </summary>
  public string art_Con
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_keywords
  /// </summary>
  public string art_KeyWords
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_Description
  /// </summary>
  public string art_Description
  {
   set;
   get;
  }
  /// <summary>
  /// HTML文件路径
  /// </summary>
  public string art_HtmlFile
  {
   // Path of the generated static file, kept apart from the jump address below.
   set;
   get;
  }
  /// <summary>
  /// 跳转地址
  /// </summary>
  public string art_HrefUrl
  {
   set;
   get;
  }
  /// <summary>
  /// 文字标题
  /// </summary>
  public string art_Ato
  {
   set;
   get;
  }
  /// <summary>
  /// 投件人ID
  /// </summary>
  public int? art_Uid
  {
   set;
   get;
  }
  /// <summary>
  /// 自定义模型ID
  /// </summary>
  public int? CustomClassId
  {
   // Null means no custom model is attached.
   set;
   get;
  }
  /// <summary>
  /// 审核状态
  /// </summary>
  public int? art_AudiTing
  {
   // Null until a review state is set; check for null before comparing.
   set;
   get;
  }
  /// <summary>
  /// 浏览量
  /// </summary>
  public int? art_Views
  {
   // Null, not 0, until assigned; adding to a null count yields null.
   set;
   get;
  }
  /// <summary>
  /// 内容分页方式
  /// </summary>
  public bool art_PageWay
  {
   // These flags are plain bool, so each reads false on a new instance.
   set;
   get;
  }
  /// <summary>
  /// 是否允许评论
  /// </summary>
  public bool art_IsAllowComment
  {
   set;
   get;
  }
  /// <summary>
  /// 生成静态
  /// </summary>
  public bool art_IsCreated
  {
   set;
   get;
  }
  /// <summary>
  /// 是否生成
  /// </summary>
  public bool art_Build
  {
   set;
   get;
  }
  /// <summary>
  /// 更新时间
  /// </summary>
  public DateTime? art_UpDateTime
  {
   // Both times are nullable and are left null by the constructor.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? art_AddTime
  {
   set;
   get;
  }
 }
}
