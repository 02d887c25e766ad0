/*
 * Creates a verification code with VryImgGen and keeps its upper-case form in session under
 * "VerifyCode". It then replaces the whole response with the code drawn as a PNG image.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using System.IO;

namespace MelnoLia.Web.Call
{
    public class VerifyCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            VryImgGen vImgGen = new VryImgGen();
            string vryCode = vImgGen.CreateVerifyCode(5, 0);
            // Because the stored value is upper-case, input compared against it must also be
            // upper-cased to match.
            Session["VerifyCode"] = vryCode.ToUpper();
            System.Drawing.Bitmap vryImg = vImgGen.CreateImage(vryCode);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            vryImg.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // Clearing first removes any buffered page output, so only the image bytes reach the
            // client.
            Response.Clear();
            Response.ContentType = "image/Png";
            Response.BinaryWrite(ms.GetBuffer());
            vryImg.Dispose();
            ms.Dispose();
            ms.Close();
            Response.End();
        }
    }
}
