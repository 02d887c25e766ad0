using System;

namespace MelnoLia.Model
{
 /// <summary>
 /// 订单表
 /// </summary>
 public class dorbefen_Order
 {
  /// <summary>
  /// 构造函数
  /// </summary>
  public dorbefen_Order()
  { }
  /// <summary>
  /// ID
  /// </summary>
  public int ord_ID
  {
   // Plain int, so it reads 0 until assigned.
   set;
   get;
  }
  /// <summary>
  /// 订单编号
  /// </summary>
  public string ord_Gid
  {
   // The order number is text and separate from the numeric ID above.
   set;
   get;
  }
  /// <summary>
  /// 用户ID
  /// </summary>
  public int? ord_Uid
  {
   // Nullable, and the user name below is stored as its own copy rather than looked up from this
   // ID.
   set;
   get;
  }
  /// <summary>
  /// 用户名
  /// </summary>
  public string ord_Uname
  {
   set;
   get;
  }
  /// <summary>
  /// 收件人姓名
  /// </summary>
  public string ord_RcvName
  {
   set;
   get;
  }
  /// <summary>
  /// 收件人邮编
  /// </summary>
  public string ord_RcvPost
  {
   set;
   get;
  }
  /// <summary>
  /// 收件人邮箱
  /// </summary>
  public string ord_RcvEmail
  {
   set;
   get;
  }
  /// <summary>
  /// 收件人手机
  /// </summary>
  public string ord_RcvMobile
  {
   set;
   get;
  }
  /// <summary>
  /// 收件人地址
  /// </summary>
  public string ord_Address
  {
   set;
   get;
  }
  /// <summary>
  /// 订单状态
  /// </summary>
  public int? ord_State
  {
   // Null means no state was recorded; handle it before comparing to a state value.
   set;
   get;
  }
  /// <summary>
  /// 订单金额
  /// </summary>
  public decimal? ord_Amount
  {
   // Decimal keeps money exact; null means no amount was set, which differs from an amount of 0.
   set;
   get;
  }
  /// <summary>
  /// 备注
  /// </summary>
  public string ord_Remark1
  {
   set;
   get;
  }
  /// <summary>
  /// 备注
  /// </summary>
  public string ord_Remark2
  {
   // Second free-text remark, independent of the first.
   set;
   get;
  }
  /// <summary>
  /// 发票抬头
  /// </summary>
  public string ord_InvHead
  {
   set;
   get;
  }
  /// <summary>
  /// 发票内容
  /// </summary>
  public string ord_InvCon
  {
   set;
   get;
  }
  /// <summary>
  /// 添加时间
  /// </summary>
  public DateTime? ord_AddTime
  {
   // Null unless assigned.
   set;
   get;
  }
 }
}
