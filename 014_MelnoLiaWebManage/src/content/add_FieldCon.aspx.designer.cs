namespace MelnoLia.Web.Manage.content {
    
    
    public partial class add_FieldCon {
    }
}
