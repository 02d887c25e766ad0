namespace MelnoLia.Web.Manage.ext {
    
    
    public partial class templateid {
    }
}
