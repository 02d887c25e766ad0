using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 模版表
 /// </summary>
 public class dorbefen_Template
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Template()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int tem_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 模版名称
  /// </summary>
  public string tem_Acon
  {
   set;
   get;
  }
  /// <summary>
  /// 文件路径
  /// </summary>
  public string tem_FilePath
  {
   set;
   get;
  }
  /// <summary>
  /// 关联数据表
  /// </summary>
  public string tem_ConTable
  {
   // Names the data table this template reads from, as text.
   set;
   get;
  }
  /// <summary>
  /// 生成类型
  /// </summary>
  public int? tem_Type
  {
   // Null means no build type was set, not type 0.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? tem_AddTime
  {
   set;
   get;
  }
 }
}
