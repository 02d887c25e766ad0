/*
 * Saves a DataSet or a single DataTable as an XML file with its schema at a path that IO.MapPath
 * resolves, creating the folder first.
 */
using System.Data;
using System.IO;

namespace MelnoLia.Utility.Data
{
    /// <summary>
    /// 数据导出为 XML 文件(含架构)，由 XmlToData 读回
    /// </summary>
    public static class DataToXml
    {
        public static void CDataToXmlFile(DataSet ds, string path)
        {
            path = IO.MapPath(path);
            // Any missing folders on the path are created, so writing into a new directory does
            // not fail.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Writing the schema lets XmlToData restore the column types, not just the text.
            ds.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        public static void CDataToXmlFile(DataTable dt, string path)
        {
            if (dt.DataSet != null)
            {
                // A table that already belongs to a DataSet cannot join another one, so a copy is
                // exported instead.
                dt = dt.Copy();
            }
            if (string.IsNullOrEmpty(dt.TableName))
            {
                // An unnamed table is called "ds", the same table name DbHelperSQL.Query uses.
                dt.TableName = "ds";
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            CDataToXmlFile(ds, path);
        }
    }
}
