namespace MelnoLia.Web.Manage.Build {
    
    
    public partial class Build_Item {
    }
}
