using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 图片视图实体
 /// </summary>
 public class dorbefen_Photo
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Photo()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int p_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 标题
  /// </summary>
  public string p_Title
  {
   set;
   get;
  }
  /// <summary>
  /// 详细
  /// </summary>
  public string p_Con
  {
   set;
   get;
  }
  /// <summary>
  /// 缩时图地址
  /// </summary>
  public string p_Min
  {
   set;
   get;
  }
  /// <summary>
  /// 大图地址
  /// </summary>
  public string p_Max
  {
   set;
   get;
  }
  /// <summary>
  /// 图片组ID
  /// </summary>
  public int? p_pc_ID
  {
   // Links this photo to its group by ID; null means it belongs to no group.
   set;
   get;
  }
  /// <summary>
  /// 排序
  /// </summary>
  public int? p_Tax
  {
   // Nullable sort value; null rows need their own place in any ordering.
   set;
   get;
  }
  /// <summary>
  /// SEO_keywords
  /// </summary>
  public string p_KeyWords
  {
   set;
   get;
  }
  /// <summary>
  /// SEO_Description
  /// </summary>
  public string p_Description
  {
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? p_AddTime
  {
   // Null unless assigned.
   set;
   get;
  }
 }
}
