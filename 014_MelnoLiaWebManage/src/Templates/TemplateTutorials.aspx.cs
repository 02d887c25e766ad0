/*
 * Backs a management page that runs no code of its own: Page_Load is empty and nothing else is
 * declared.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.Templates {
    /// <summary>
	/// TemplateTutorials 的摘要说明
    /// </summary>
    public partial class TemplateTutorials : ManageBasicPage {
        protected void Page_Load(object sender, EventArgs e) {
        
        }
    }
}
