using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 视频视图实体
 /// </summary>
 public class dorbefen_Video
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Video()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int v_ID
  {
   // Plain int, so an instance that was never loaded or assigned reads 0 here rather than null.
   set;
   get;
  }
  /// <summary>
  /// 属性
  /// </summary>
  public string v_Attribute
  {
   set;
   get;
  }
  /// <summary>
  /// 标题
  /// </summary>
  public string v_Title
  {
   set;
   get;
  }
  /// <summary>
  /// 副标题
  /// </summary>
  public string v_AbTitle
  {
   set;
   get;
  }
  /// <summary>
  /// 标题颜色
  /// </summary>
  public string v_TitleColor
  {
   set;
   get;
  }
  /// <summary>
  /// tags
  /// </summary>
  public string v_Tags
  {
   set;
   get;
  }
  /// <summary>
  /// 来源
  /// </summary>
  public string v_From
  {
   set;
   get;
  }
  /// <summary>
  /// 作者
  /// </summary>
  public string v_Author
  {
   set;
   get;
  }
  /// <summary>
  /// 图片
  /// </summary>
  public string v_Pic
  {
   set;
   get;
  }
  /// <summary>
  /// 摘要内容
  /// </summary>
  public string v_AbCon
  {
   set;
   get;
  }
  /// <summary>
  /// 文章内容
  /// </summary>
  public string v_Con
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_keywords
  /// </summary>
  public string v_KeyWords
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_Description
  /// </summary>
  public string v_Description
  {
   set;
   get;
  }
  /// <summary>
  /// HTML文件路径
  /// </summary>
  public string v_HtmlFile
  {
   set;
   get;
  }
  /// <summary>
  /// 跳转地址
  /// </summary>
  public string v_HrefUrl
  {
   set;
   get;
  }
  /// <summary>
  /// 播放器文件路径
  /// </summary>
  public string v_PlayFile
  {
   set;
   get;
  }
  /// <summary>
  /// 播放器插件
  /// </summary>
  public int? v_PlayTools
  {
   // Nullable, so "no player chosen" (null) stays distinct from a stored 0.
   set;
   get;
  }
  /// <summary>
  /// 文字标题
  /// </summary>
  public string v_Ato
  {
   set;
   get;
  }
  /// <summary>
  /// 投件人ID
  /// </summary>
  public int? v_Uid
  {
   set;
   get;
  }
  /// <summary>
  /// 自定义模型ID
  /// </summary>
  public int? CustomClassId
  {
   // Nullable like the other links; null means no custom model is attached, not model 0.
   set;
   get;
  }
  /// <summary>
  /// 审核状态
  /// </summary>
  public int? v_AudiTing
  {
   // Null when no review state was set; code reading it must handle null before comparing to a
   // state value.
   set;
   get;
  }
  /// <summary>
  /// 浏览量
  /// </summary>
  public int? v_Views
  {
   // Null, not 0, until a count is assigned; adding to it while null yields null.
   set;
   get;
  }
  /// <summary>
  /// 内容分页方式
  /// </summary>
  public bool v_PageWay
  {
   // The bool flags here are not nullable, so a new instance reads false for each of them until
   // set.
   set;
   get;
  }
  /// <summary>
  /// 是否允许评论
  /// </summary>
  public bool v_IsAllowComment
  {
   set;
   get;
  }
  /// <summary>
  /// 生成静态
  /// </summary>
  public bool v_IsCreated
  {
   set;
   get;
  }
  /// <summary>
  /// 是否生成
  /// </summary>
  public bool v_Build
  {
   set;
   get;
  }
  /// <summary>
  /// 更新时间
  /// </summary>
  public DateTime? v_UpDateTime
  {
   // Both timestamps are nullable and stay null unless assigned; the constructor sets neither.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? v_AddTime
  {
   set;
   get;
  }
 }
}
