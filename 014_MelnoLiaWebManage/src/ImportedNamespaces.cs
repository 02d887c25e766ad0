// Namespaces the pages import although they use nothing from them; their parts did not come with
// the code. Declared empty so that the using lines compile.
namespace MelnoLia.Basic.ColumnDataCenter { }
namespace MelnoLia.Basic.EntityCache { }
namespace MelnoLia.Basic.Files { }
namespace MelnoLia.Data.DALFactory { }
namespace MelnoLia.Data.IDAL { }
namespace MelnoLia.Data.Object { }
namespace MelnoLia.Data.Sql { }
namespace MelnoLia.Model.XmlData { }
namespace MelnoLia.Parse.BrowseInfo.Url { }
namespace MelnoLia.Parse.Files { }
namespace MelnoLia.Utility.Database { }
namespace MelnoLia.Utility.Validata { }
namespace MelnoLia.Web.Manage.Block { }
namespace MelnoLia.Web._App_GlobalCache { }
namespace MelnoLia.CMS.Content { }
namespace MelnoLia.CMS.ExLableParse { }
namespace MelnoLia.CMS.Page { }
namespace MelnoLia.CMS.Sys { }
namespace MelnoLia.Parse.Rule { }
namespace MelnoLia.Utility.Drawing { }
