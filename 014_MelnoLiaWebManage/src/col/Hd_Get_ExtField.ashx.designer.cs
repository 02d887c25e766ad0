namespace MelnoLia.Web.Manage.col {
    
    
    public partial class Hd_Get_ExtField {
    }
}
