/*
 * Handles a payment platform's return request by copying the order number, status, payment mode,
 * amount, currency and remark fields from the request into protected fields. It then recomputes an
 * MD5 check string and compares it with the one the platform sent. A mismatch sets status_msg. A
 * postback ends the response before any of this runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Web.Security;
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.BLL;

public partial class Receive : System.Web.UI.Page {

    protected string v_oid;
    protected  string v_oname = "";
    protected string v_rcvemail= "";
    protected string v_pstatus;
    protected string v_pstring;
    protected string v_pmode;
    protected string v_amount;
    protected string v_moneytype;
    protected string remark1;
    protected string remark2;
    protected string v_md5str;
    protected string status_msg;
    protected string str;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == true)
        {
            Response.End();
        }
        string key = "YOUR_PAYMENT_MD5_KEY";
        //商户订单号
        v_oid = Request["v_oid"];
        v_oname = Request["v_rcvname"];
        v_rcvemail = Request["v_rcvemail"];
        //订单状态（取值‘20’表示成功付款，‘25’表示未付款。）
        v_pstatus = Request["v_pstatus"];
        //支付平台反馈信息
        v_pstring = Request["v_pstring"];
        //支付方式 1.Visa/MasterCard信用卡在线支付、2.IPS网上银行支付 3.全让利一卡通 4.神州行支付
        v_pmode = Request["v_pmode"];
        //支付校验
        v_md5str = Request["v_md5str"];
        //订单支付金额
        v_amount = Request["v_amount"];
        //订单支付币别
        v_moneytype = Request["v_moneytype"];
        //商户私有保留域(银行支付request.form则有此2个私钥)
        remark1 = Request["remark1"];
        remark2 = Request["remark2"];

        // The check string concatenates the order number, status, amount and currency, with the
        // key appended last; a missing field adds nothing to it.
        string md5Source = v_oid + v_pstatus + v_amount + v_moneytype + key;
        // The hex digest is upper-cased because the string comparison on the next line is
        // case-sensitive.
        md5Source = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(md5Source, "md5").ToUpper();
        if (md5Source == v_md5str)//判断校验信息是否一致
        {
            if (v_pstatus.Equals("20"))
            {
            }
        }
        else
        {
           status_msg = "校验失败，数据可疑";
        }

    }
   
}
