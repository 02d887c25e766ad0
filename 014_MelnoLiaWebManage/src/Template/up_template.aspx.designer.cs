namespace MelnoLia.Web.Manage.template {
    
    
    public partial class up_template {
    }
}
