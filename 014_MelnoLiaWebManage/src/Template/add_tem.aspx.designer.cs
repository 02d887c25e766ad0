namespace MelnoLia.Web.Manage.Template {
    
    
    public partial class add_tem {
    }
}
