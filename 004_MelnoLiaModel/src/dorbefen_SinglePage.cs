using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 单页内容
 /// </summary>
 public class dorbefen_SinglePage
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_SinglePage()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int sp_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 标题
  /// </summary>
  public string sp_Title
  {
   set;
   get;
  }
  /// <summary>
  /// 内容
  /// </summary>
  public string sp_Con
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_keywords
  /// </summary>
  public string sp_Seo_Keywords
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_Description
  /// </summary>
  public string sp_Seo_Description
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
  /// 添加时间
  /// </summary>
  public DateTime? sp_AddTime
  {
   // Null unless assigned; the constructor leaves it empty.
   set;
   get;
  }
 }
}
