/*
 * Image endpoint that creates a verification code, stores it upper-cased in Session["VerifyCode"]
 * and, when a name query value is given, also under that session key. It then returns the code
 * drawn as a PNG and ends the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MelnoLia.Utility;

namespace MelnoLia.Web.Call
{
    public partial class VerifyCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            VryImgGen vig = new VryImgGen();
            vig.Padding = 2;
            string valie_code = vig.CreateVerifyCode(5, 0);
            // The session keeps the upper-case form, so any check must compare against upper-cased
            // input.
            Session["VerifyCode"] = valie_code.ToUpper();
            string _sessionname = xytools.url_get("name");
            if (!string.IsNullOrEmpty(_sessionname))
            {
                Session[_sessionname] = valie_code.ToUpper();
            }
            Bitmap bt = vig.CreateImage(valie_code);
            MemoryStream ms = new MemoryStream();
            bt.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            Response.Clear();
            Response.ContentType = "image/Png";
            Response.BinaryWrite(ms.GetBuffer());
            bt.Dispose();
            ms.Dispose();
            ms.Close();
            // Response.End stops further page processing, so no page markup is written after the
            // image bytes.
            Response.End();
        }
    }
}
