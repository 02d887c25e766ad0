namespace MelnoLia.Web.Manage.user {
    
    
    public partial class rev_password {
    }
}
