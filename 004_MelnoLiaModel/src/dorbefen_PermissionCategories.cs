using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 权限分类表
 /// </summary>
 public class dorbefen_PermissionCategories
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_PermissionCategories()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int perc_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 权限分类名称
  /// </summary>
  public string perc_Name
  {
   // Permissions point here through their category ID field.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? perc_AddTime
  {
   // Null unless assigned.
   set;
   get;
  }
 }
}
