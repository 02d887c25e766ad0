using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 权限表
 /// </summary>
 public class dorbefen_Permissions
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Permissions()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int per_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 权限名称
  /// </summary>
  public string per_Name
  {
   set;
   get;
  }
  /// <summary>
  /// 权限标记
  /// </summary>
  public string per_Sign
  {
   // The sign is kept as text apart from the display name, so the name can change without changing
   // the sign.
   set;
   get;
  }
  /// <summary>
  /// 分类ID
  /// </summary>
  public int? per_Cid
  {
   // Links to a permission category by ID; null means none.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? per_AddTime
  {
   set;
   get;
  }
 }
}
