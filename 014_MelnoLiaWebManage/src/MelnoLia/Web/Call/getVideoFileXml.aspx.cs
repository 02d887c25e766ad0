/*
 * Writes a fixed XML document with root element vcastr and content type text/xml. It lists one
 * .flv source with an empty duration and title, player settings with autoplay off, and a logo
 * plugin entry.
 */
using System;
using System.Web;
using System.Text;

namespace MelnoLia.Web.Call
{
    public partial class getVideoFileXml : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder _sb = new StringBuilder();
            _sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            _sb.Append("<vcastr><channel><item><source>201104121220552482.flv</source><duration></duration><title></title></item></channel><config><controlPanelBgColor>0xFF3300</controlPanelBgColor><isAutoPlay>false</isAutoPlay></config><plugIns><logoPlugIn><url>logoPlugIn.swf</url><logoText></logoText></logoPlugIn></plugIns></vcastr>");
            Response.ContentType = "text/xml";
            Response.Write(_sb.ToString());
        }
    }
}
