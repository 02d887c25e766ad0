namespace MelnoLia.Web.Manage {
    
    
    public partial class logout {
    }
}
