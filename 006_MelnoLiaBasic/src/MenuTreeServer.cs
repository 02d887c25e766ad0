/*
 * Keeps the whole dorbefen_MenuTree table in the user's session under one fixed key. It is loaded
 * once per session, so menu changes appear only after that session entry is removed.
 */
using MelnoLia.Utility.Web;
using MelnoLia.Basic.BLL;
using System.Data;

namespace MelnoLia.Basic
{
    public class MenuTreeServer
    {
        //获取所有菜单表缓冲
        public static DataTable MenuTreeList()
        {
            string keystr = string.Format("MenuTreeList_");
            if (SessionHelper.GetObject(keystr) == null)
            {
                dorbefen_MenuTree cm = new dorbefen_MenuTree();
                DataSet ds = cm.GetList(string.Format("1=1"));
                SessionHelper.AddObject(keystr, ds.Tables[0]);
            }
            return (DataTable)SessionHelper.GetObject(keystr);
        }


    }
}
