using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 关联信息
 /// </summary>
 public class dorbefen_RelConTher
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_RelConTher()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int rct_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 内容ID
  /// </summary>
  public int? rct_KeyId
  {
   // The content ID only has meaning together with the table name below, since IDs from different
   // tables can be equal.
   set;
   get;
  }
  /// <summary>
  /// 表名
  /// </summary>
  public string rct_ConTable
  {
   set;
   get;
  }
  /// <summary>
  /// 自定义模型ID
  /// </summary>
  public int? CustomClassId
  {
   set;
   get;
  }
  /// <summary>
  /// 专题ID
  /// </summary>
  public int? rct_SpecialId
  {
   // Topic and topic category are set separately; either may be null on its own.
   set;
   get;
  }
  /// <summary>
  /// 专题分类ID
  /// </summary>
  public int? rct_SpecialClassId
  {
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? rct_AddTime
  {
   set;
   get;
  }
 }
}
