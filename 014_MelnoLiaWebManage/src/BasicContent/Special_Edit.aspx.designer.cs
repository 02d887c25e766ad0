namespace MelnoLia.Web.Manage.BasicContent {
    
    
    public partial class Special_Edit {
    }
}
