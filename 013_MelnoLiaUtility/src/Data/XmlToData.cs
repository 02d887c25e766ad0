/*
 * Loads an XML file, resolved through IO.MapPath, into a DataSet, as written by DataToXml.
 */
using System.Data;

namespace MelnoLia.Utility.Data
{
    /// <summary>
    /// 读取 XML 文件为数据
    /// </summary>
    public static class XmlToData
    {
        public static DataSet CXmlFileToDataSet(string path)
        {
            DataSet ds = new DataSet();
            // When the file carries a schema, as DataToXml writes it, the column types are
            // restored.
            ds.ReadXml(IO.MapPath(path));
            return ds;
        }

        /// <summary>
        /// 文件中的第一个表
        /// </summary>
        public static DataTable CXmlToDataTable(string path)
        {
            // Tables[0] throws when the file yields no table.
            return CXmlFileToDataSet(path).Tables[0];
        }
    }
}
