using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 专题分类
 /// </summary>
 public class dorbefen_SpecialClass
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_SpecialClass()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int spec_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 专题分类名称
  /// </summary>
  public string spec_Name
  {
   set;
   get;
  }
  /// <summary>
  /// 专题ID
  /// </summary>
  public int? spec_SpecialID
  {
   // Null means this category is tied to no topic.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? spec_AddTime
  {
   set;
   get;
  }
 }
}
