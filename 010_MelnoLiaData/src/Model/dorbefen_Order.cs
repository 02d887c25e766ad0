/*
 * Holds one order as a serializable object. Customer, delivery, amount, state and invoice data are
 * kept as flat fields without any checks or calculations. Each property copies its value to and
 * from a private field, so ints start at 0, strings at null, and the amount and time start with no
 * value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_Order
    {
        public dorbefen_Order()
        { }
        #region Model
        private int _ord_id;
        /// <summary>
        /// ord_Gid is a plain string; its format and uniqueness are not checked here.
        /// </summary>
        private string _ord_gid;
        private int _ord_uid;
        /// <summary>
        /// ord_Uname is stored beside ord_Uid, and nothing keeps the two in step.
        /// </summary>
        private string _ord_uname;
        private string _ord_rcvname;
        private string _ord_rcvpost;
        private string _ord_rcvemail;
        private string _ord_rcvmobile;
        private string _ord_address;
        /// <summary>
        /// A new order holds 0 here, which is not among the codes listed on the property. Code that
        /// relies on those codes must assign one explicitly, because nothing here rejects other
        /// values.
        /// </summary>
        private int _ord_state;
        /// <summary>
        /// ord_Amount is nullable, so "no amount" (null) is different from an amount of 0. Readers
        /// must handle null before doing arithmetic.
        /// </summary>
        private decimal? _ord_amount;
        /// <summary>
        /// Both remark fields and the invoice fields are free text, stored exactly as given.
        /// </summary>
        private string _ord_remark1;
        private string _ord_remark2;
        private   string _ord_invhead;
        private   string _ord_invcon;
        /// <summary>
        /// ord_AddTime stays null until a caller sets it, because nothing here fills it in.
        /// </summary>
        private DateTime? _ord_addtime;
        /// <summary>
        /// 编号
        /// </summary>
        public int ord_ID
        {
            set { _ord_id = value; }
            get { return _ord_id; }
        }
        /// <summary>
        /// GUID
        /// </summary>
        public string ord_Gid
        {
            set { _ord_gid = value; }
            get { return _ord_gid; }
        }
        /// <summary>
        /// 用户编号
        /// </summary>
        public int ord_Uid
        {
            set { _ord_uid = value; }
            get { return _ord_uid; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string ord_Uname
        {
            set { _ord_uname = value; }
            get { return _ord_uname; }
        }
        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string ord_RcvName
        {
            set { _ord_rcvname = value; }
            get { return _ord_rcvname; }
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string ord_RcvPost
        {
            set { _ord_rcvpost = value; }
            get { return _ord_rcvpost; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string ord_RcvEmail
        {
            set { _ord_rcvemail = value; }
            get { return _ord_rcvemail; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string ord_RcvMobile
        {
            set { _ord_rcvmobile = value; }
            get { return _ord_rcvmobile; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string ord_Address
        {
            set { _ord_address = value; }
            get { return _ord_address; }
        }
        /// <summary>
        /// 订单状态 (待支付、已支付、已退货) -1.退货 1:待支付 2.已支付、3.已出货、4.已收货
        /// </summary>
        public int ord_State
        {
            set { _ord_state = value; }
            get { return _ord_state; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal? ord_Amount
        {
            set { _ord_amount = value; }
            get { return _ord_amount; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string ord_Remark1
        {
            set { _ord_remark1 = value; }
            get { return _ord_remark1; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string ord_Remark2
        {
            set { _ord_remark2 = value; }
            get { return _ord_remark2; }
        }
        /// <summary>
        /// 发票抬头
        /// </summary>
        public string ord_InvHead
        {
            set { _ord_invhead = value; }
            get { return _ord_invhead; }
        }
        /// <summary>
        /// 发票内容
        /// </summary>
        public string ord_InvCon
        {
            set { _ord_invcon = value; }
            get { return _ord_invcon; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? ord_AddTime
        {
            set { _ord_addtime = value; }
            get { return _ord_addtime; }
        }
        #endregion Model

    }
}
