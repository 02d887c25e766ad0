using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 生成任务
 /// </summary>
 public class dorbefen_BuildTask
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_BuildTask()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int bt_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// GID
  /// </summary>
  public string bt_Gid
  {
   set;
   get;
  }
  /// <summary>
  /// body字段生成页url
  /// </summary>
  public string bt_Body
  {
   set;
   get;
  }
  /// <summary>
  /// 查询使用的字段，比如文件依赖此文章，那文章删除，文件也要删除
  /// </summary>
  public int? bt_Body_Id
  {
   // Holds the ID of the item a generated file depends on, so its files can be found when that
   // item is removed.
   set;
   get;
  }
  /// <summary>
  /// 每个分支产生一个赋给任务ID
  /// </summary>
  public string bt_Body_Act
  {
   set;
   get;
  }
  /// <summary>
  /// 开始或者完成状态
  /// </summary>
  public int? bt_State
  {
   // Null when no state was recorded; treat it apart from a start or done value.
   set;
   get;
  }
  /// <summary>
  /// 依赖此分支任务ID
  /// </summary>
  public string bt_Refer
  {
   // Refers to another task by its string ID; null means this task depends on none.
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? bt_AddTime
  {
   set;
   get;
  }
  /// <summary>
  /// 完成时间
  /// </summary>
  public DateTime? bt_FulTime
  {
   // Stays null until the task is given a finish time.
   set;
   get;
  }
 }
}
