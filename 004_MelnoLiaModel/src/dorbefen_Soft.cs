using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 软件视图实体
 /// </summary>
 public class dorbefen_Soft
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Soft()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int s_ID
  {
   // Plain int, so an unassigned instance reads 0 here.
   set;
   get;
  }
  /// <summary>
  /// 属性
  /// </summary>
  public string s_Attribute
  {
   set;
   get;
  }
  /// <summary>
  /// 标题
  /// </summary>
  public string s_Title
  {
   set;
   get;
  }
  /// <summary>
  /// 副标题
  /// </summary>
  public string s_AbTitle
  {
   set;
   get;
  }
  /// <summary>
  /// 标题颜色
  /// </summary>
  public string s_TitleColor
  {
   set;
   get;
  }
  /// <summary>
  /// Tags
  /// </summary>
  public string s_Tags
  {
   set;
   get;
  }
  /// <summary>
  /// 来源
  /// </summary>
  public string s_From
  {
   set;
   get;
  }
  /// <summary>
  /// 作者
  /// </summary>
  public string s_Author
  {
   set;
   get;
  }
  /// <summary>
  /// 图片
  /// </summary>
  public string s_Pic
  {
   set;
   get;
  }
  /// <summary>
  /// 摘要内容
  /// </summary>
  public string s_AbCon
  {
   set;
   get;
  }
  /// <summary>
  /// 软件详细
  /// </summary>
  public string s_Con
  {
   set;
   get;
  }
  /// <summary>
  /// 演示地址
  /// </summary>
  public string s_Demo_Url
  {
   set;
   get;
  }
  /// <summary>
  /// 软件大小
  /// </summary>
  public string s_Size
  {
   // The size is kept as free text, so it cannot be summed or compared numerically without
   // parsing.
   set;
   get;
  }
  /// <summary>
  /// 下载等级
  /// </summary>
  public int? s_DowndEgree
  {
   // Nullable; null means no level was set, which differs from level 0.
   set;
   get;
  }
  /// <summary>
  /// 软件界面
  /// </summary>
  public string s_Lanage
  {
   set;
   get;
  }
  /// <summary>
  /// 软件性质
  /// </summary>
  public string s_Type
  {
   set;
   get;
  }
  /// <summary>
  /// 热门(dorbefen_Soft.s_Hot, 新增时写入)
  /// </summary>
  public int s_Hot
  {
   set;
   get;
  }
  /// <summary>
  /// 联系人
  /// </summary>
  public string s_Linkman
  {
   set;
   get;
  }
  /// <summary>
  /// 开发人员
  /// </summary>
  public string s_Developer
  {
   set;
   get;
  }
  /// <summary>
  /// 演示图片
  /// </summary>
  public string s_ViewDemoPic
  {
   set;
   get;
  }
  /// <summary>
  /// 软件平台
  /// </summary>
  public string s_Os
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_keywords
  /// </summary>
  public string s_KeyWords
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_Description
  /// </summary>
  public string s_Description
  {
   set;
   get;
  }
  /// <summary>
  /// HTML文件
  /// </summary>
  public string s_HtmlFile
  {
   set;
   get;
  }
  /// <summary>
  /// 跳转地址
  /// </summary>
  public string s_HrefUrl
  {
   set;
   get;
  }
  /// <summary>
  /// 地址2
  /// </summary>
  public string s_Down_Url
  {
   // This download address is separate from the demo address above; either may be null on its own.
   set;
   get;
  }
  /// <summary>
  /// 文本标题
  /// </summary>
  public string s_Ato
  {
   set;
   get;
  }
  /// <summary>
  /// 投件人ID
  /// </summary>
  public int? s_Uid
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
  public int? s_AudiTing
  {
   // Null until a review state is set; check for null before comparing.
   set;
   get;
  }
  /// <summary>
  /// 浏览量
  /// </summary>
  public int? s_Views
  {
   // Null, not 0, until assigned; arithmetic on a null count stays null.
   set;
   get;
  }
  /// <summary>
  /// 内容分页方式
  /// </summary>
  public bool s_PageWay
  {
   // These flags are plain bool, so each reads false on a new instance.
   set;
   get;
  }
  /// <summary>
  /// 是否允许评论
  /// </summary>
  public bool s_IsAllowComment
  {
   set;
   get;
  }
  /// <summary>
  /// 生成静态
  /// </summary>
  public bool s_IsCreated
  {
   set;
   get;
  }
  /// <summary>
  /// 是否生成
  /// </summary>
  public bool s_Build
  {
   set;
   get;
  }
  /// <summary>
  /// 更新时间
  /// </summary>
  public DateTime? s_UpDateTime
  {
   // Both times are nullable and are left null by the constructor.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? s_AddTime
  {
   set;
   get;
  }
 }
}
