namespace MelnoLia.Web.Manage.FromInit {
    
    
    public partial class froi_add {
    }
}
