using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 友情链接
 /// </summary>
 public class dorbefen_FriLink
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_FriLink()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int fri_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 网站地址
  /// </summary>
  public string fri_Url
  {
   set;
   get;
  }
  /// <summary>
  /// 网站名称
  /// </summary>
  public string fri_SiteName
  {
   set;
   get;
  }
  /// <summary>
  /// 网站LOGO
  /// </summary>
  public string fri_Images
  {
   set;
   get;
  }
  /// <summary>
  /// 模块
  /// </summary>
  public string fri_UnLock
  {
   // Kept as free text; any grouping by it is done on the string.
   set;
   get;
  }
  /// <summary>
  /// 排序
  /// </summary>
  public int? fri_Sort
  {
   // Nullable sort value; null rows need their own place in any ordering.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? fri_AddTime
  {
   // Null unless assigned.
   set;
   get;
  }
 }
}
