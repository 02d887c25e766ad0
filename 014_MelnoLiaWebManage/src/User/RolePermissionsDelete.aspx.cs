/*
 * On a first load with a non-empty id in the query string, deletes one role through the business
 * layer and then redirects to RolePermissionsList.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.User
{
    public class RolePermissionsDelete : ManageBasicPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Basic.BLL.dorbefen_Roles bll = new Basic.BLL.dorbefen_Roles();
                string id =xytools.url_get("id");
                if (!string.IsNullOrEmpty(id))
                {
                    // Trailing commas are removed, e.g. "12," becomes "12", before SafeConvert
                    // turns the value into the single role id that gets deleted.
                    id = id.TrimEnd(',');
                    bool r = xyStringClass.StringIsExistIN(id, ",");
                    bll.Delete(SafeConvert.ToInt(id, 0));
                    Response.Redirect("RolePermissionsList.aspx");
                }
            }
        }
    }
}
