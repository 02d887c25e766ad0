/*
 * Builds the users-center URL root with a trailing slash, e.g. "/app" and "uc" give "/app/uc/".
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia;
using MelnoLia.Utility;
namespace UsersCenter.UI
{
    public class Config
    {
        public static string UsersCenterApplicationPath()
        {
            return xytools.ApplicationPath() + "/" + MelnoLia.Config.UsersCenter.UsersCenterDir + "/";
        }
    }
}
