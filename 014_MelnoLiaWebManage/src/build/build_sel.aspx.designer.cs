namespace MelnoLia.Web.Manage.build {
    
    
    public partial class build_sel {
    }
}
