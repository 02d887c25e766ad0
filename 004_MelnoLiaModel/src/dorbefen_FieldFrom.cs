/*
 * Holds a form record as plain auto-properties: a non-nullable int key, fifteen nullable int slots
 * from fief_Type1 to fief_Type15, a nullable extension category id and a nullable add time.
 */
using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 表单实体
 /// </summary>
 public class dorbefen_FieldFrom
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_FieldFrom()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int fief_ID
  {
   set;
   get;
  }
  /// <summary>
  /// The fifteen numbered slots share one shape and carry no validation, so any of them may be
  /// null; nothing here ties a slot number to a meaning.
  /// </summary>
  public int? fief_Type1
  {
   set;
   get;
  }
  public int? fief_Type2
  {
   set;
   get;
  }
  public int? fief_Type3
  {
   set;
   get;
  }
  public int? fief_Type4
  {
   set;
   get;
  }
  public int? fief_Type5
  {
   set;
   get;
  }
  public int? fief_Type6
  {
   set;
   get;
  }
  public int? fief_Type7
  {
   set;
   get;
  }
  public int? fief_Type8
  {
   set;
   get;
  }
  public int? fief_Type9
  {
   set;
   get;
  }
  public int? fief_Type10
  {
   set;
   get;
  }
  public int? fief_Type11
  {
   set;
   get;
  }
  public int? fief_Type12
  {
   set;
   get;
  }
  public int? fief_Type13
  {
   set;
   get;
  }
  public int? fief_Type14
  {
   set;
   get;
  }
  public int? fief_Type15
  {
   set;
   get;
  }
  /// <summary>
  /// 扩展字段分类ID
  /// </summary>
  public int? fief_Extf_Id
  {
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? fief_AddTime
  {
   // A new instance leaves this null; nothing here fills in the current time.
   set;
   get;
  }
 }
}
