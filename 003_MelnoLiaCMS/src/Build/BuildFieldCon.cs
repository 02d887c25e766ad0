/*
 * Manages the static file of a FieldCon record and builds the placeholder map used to render it.
 * GetBuildFieldConModel copies the record's id, custom class id and HTML file name into a build
 * model as strings. The add, revise, delete and rebuild methods build the target path from
 * GetFieldConDir(bl), a backslash and FiecHtmlFile, and then create, replace or remove that file
 * through BuildCom. GetFieldConBody reads the record's row with a filtered list query and fills a
 * BodyInfo with the table name, the id and one {dorbefen:f_...} token for each column.
 */
using MelnoLia.Model.CMS.Build;
using MelnoLia.Model;


namespace MelnoLia.CMS.Build
{
    public class BuildFieldCon
    {

        #region 内容固定里的内容页面生成（以添加为例）
        /// <summary>
        /// 添加一个FieldCon生成记录 及生成文件
        /// </summary>
        /// <param name="bl"></param>
        public void AddFieldCon_Build(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
            // The folder is created first, then the file is written with an empty string passed as
            // its body.
            BuildCom.CreateFolder(GetFieldConDir(bl));
            BuildCom.CreateHtml("", GetFieldConDir(bl) + "\\" + bl.FiecHtmlFile);
        }
        #endregion

        #region   修改FieldCon
        /// <summary>
        /// 修改FieldCon生成文件
        /// </summary>
        /// <param name="bl"></param>
        public void RevFieldCon_Build(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
            // The path is built once and used for both the delete and the re-create, so both steps
            // act on the same file.
            string filename = GetFieldConDir(bl) + "\\" + bl.FiecHtmlFile;
            BuildCom.DelFile(filename);
            BuildCom.CreateHtml("", filename);
        }



        #endregion

        #region 删除生成之前删除
        /// <summary>
        /// 删除设置了共用静态页的生成文件
        /// </summary>
        /// <param name="bl">一个生成实例的泛型</param>
        public void DelFieldCon_Build(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
            // Only the file is removed; the folder is left in place.
            BuildCom.DelFile(GetFieldConDir(bl) + "\\" + bl.FiecHtmlFile);
        }
        #endregion

        #region 重新生成FieldCon
        /// <summary>
        /// 重新生成设置了共用静态页的生成文件
        /// </summary>
        /// <param name="bl">一个生成实例的泛型</param>
        public void ReBuildFieldCon(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
            // Rebuilding runs AddFieldCon_Build again and does not delete the file first, unlike
            // RevFieldCon_Build.
            AddFieldCon_Build(bl);
        }
        #endregion

        #region 获取fiec生成类_静态页生成目录
        /// <summary>
        /// 获取fiec生成类_静态页生成目录
        /// </summary>
        /// <param name="bl">FieldCon生成对象</param>
        /// <returns>返回生成目录</returns>
        public string GetFieldConDir(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
            string dir = "";

            return dir;
    
        }
        #endregion


        #region 获取FieldCon生成对象实例
        /// <summary>
        ///  获取FieldCon生成对象实例
        /// </summary>
        /// <param name="fiec_id">内容ID</param>
        /// <returns>返回一个经过初始化赋值的一个【FieldCon生成对象】泛型</returns>
        public MelnoLia.Model.CMS.Build.BuildFieldCon GetBuildFieldConModel(int fiec_id)
        {
            MelnoLia.Model.CMS.Build.BuildFieldCon bl = new MelnoLia.Model.CMS.Build.BuildFieldCon();

            Model.dorbefen_FieldCon mm = new BLL.dorbefen_FieldCon().GetModel(fiec_id);

            // The ids are stored as text in the build model, and FiecKeyId takes the record's
            // CustomClassId, not the fiec_key_id column that GetFieldConBody reads.
            bl.FiecId = mm.fiec_ID.ToString();
            bl.FiecKeyId=mm.CustomClassId.ToString();
            bl.FiecHtmlFile = mm.fiec_HtmlFile;

            return bl;
        }
        #endregion

        #region 获取模版实列化的一个【FieldCon生成对象】
        /// <summary>
        /// 获取FieldCon生成对象可执行映射【可执行的主体信息对就】
        /// </summary>
        /// <param name="bl">【FieldCon生成对象】</param>
        /// <returns>泛型【信息映射】</returns>
        public Parse.BodyInfo GetFieldConBody(MelnoLia.Model.CMS.Build.BuildFieldCon bl)
        {
            Parse.BodyInfo mconbody = new Parse.BodyInfo();
            BLL.dorbefen_FieldCon fiec = new BLL.dorbefen_FieldCon();
            // FiecId is parsed to int before it is added to the filter text, so only a number
            // reaches the query, and a FiecId that is not numeric throws FormatException first.
            // For example, FiecId "7" gives the filter fiec_id=7.
            System.Data.DataSet ds = fiec.GetList("fiec_id=" + int.Parse(bl.FiecId));
            
            ////可替换模版数组

            mconbody.key_table = "dorbefen_FieldCon";
            // Every value below is read from the first row of the first table, so the id has to
            // match an existing record.
            mconbody.key_id = ds.Tables[0].Rows[0]["fiec_id"].ToString();
            // Each token maps to the text of one column. A database null passes through
            // DBNull.ToString and becomes an empty string.
            mconbody.Q_keyArry.Add("{dorbefen:f_key_table}", ds.Tables[0].Rows[0]["fiec_key_table"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_key_id}", ds.Tables[0].Rows[0]["fiec_key_id"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_id}", ds.Tables[0].Rows[0]["fiec_id"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con1}", ds.Tables[0].Rows[0]["fiec_con1"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con2}", ds.Tables[0].Rows[0]["fiec_con2"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con3}", ds.Tables[0].Rows[0]["fiec_con3"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con4}", ds.Tables[0].Rows[0]["fiec_con4"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con5}", ds.Tables[0].Rows[0]["fiec_con5"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con6}", ds.Tables[0].Rows[0]["fiec_con6"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con7}", ds.Tables[0].Rows[0]["fiec_con7"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con8}", ds.Tables[0].Rows[0]["fiec_con8"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con9}", ds.Tables[0].Rows[0]["fiec_con9"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con10}", ds.Tables[0].Rows[0]["fiec_con10"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con11}", ds.Tables[0].Rows[0]["fiec_con11"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con12}", ds.Tables[0].Rows[0]["fiec_con12"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con13}", ds.Tables[0].Rows[0]["fiec_con13"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con14}", ds.Tables[0].Rows[0]["fiec_con14"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_con15}", ds.Tables[0].Rows[0]["fiec_con15"].ToString());
            mconbody.Q_keyArry.Add("{dorbefen:f_addtime}", ds.Tables[0].Rows[0]["fiec_addtime"].ToString());   
            return mconbody;
        }

        #endregion

      
    }
}
