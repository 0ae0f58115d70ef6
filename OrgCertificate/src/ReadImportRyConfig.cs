/*
 * Loads the Excel import layout for one section of the embedded ImportRY XML and exposes it as
 * parallel arrays plus two counts. The jglx constructor parses the resource into XML, stores the
 * section name in JGLX and then calls GetXmlInfo, which builds its XPath queries from that name.
 * The static helpers read other documents, and loading or reading errors in the instance path are
 * logged through LogAccess rather than rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using Mimeza.OrgCertificate.Tools;


namespace OrgCertificate
{
    public class ReadImportRyConfig
    {
        /// <summary>
        /// EXCEL各列名
        /// </summary>
        private string[] _excelNum;
        /// <summary>
        /// EXCEL各列标志
        /// </summary>
        private string[] _excelKey;

        /// <summary>
        /// EXCEL各列值
        /// </summary>
        private string[] _excelValue;
        /// <summary>
        /// EXCEL各列标题
        /// </summary>
        private string[] _excelCaption;

        /// <summary>
        /// EXCEL必填项键名
        /// </summary>
        private string[] _excelRequired;
        /// <summary>
        /// EXCEL必填项名称
        /// </summary>
        private string[] _excelRequiredCaption;

        /// <summary>
        /// 列数
        /// </summary>
        private int _columnCount;

        /// <summary>
        /// 表头行数
        /// </summary>
        private int _headRowCount;
        /// <summary>
        /// Formatted directly into the XPath paths in GetXmlInfo, so it must form a valid path; an
        /// invalid one throws there and is only logged.
        /// </summary>
        string _jglx;

        /// <summary>
        /// 获取EXCEL中每列列名
        /// </summary>
        public string[] ExcelNum
        {
            set { _excelNum = value; }
            get { return _excelNum; }
        }
        /// <summary>
        /// 获取EXCEL中每列的标志
        /// </summary>
        public string[] ExcelKey
        {
            get { return _excelKey; }
            set { _excelKey = value; }
        }
        /// <summary>
        /// 获取EXCEL中每列的值。
        /// </summary>
        public string[] ExcelValue
        {
            get { return _excelValue; }
            set { _excelValue = value; }
        }
        /// <summary>
        /// 获取EXCEL中每列的标题
        /// </summary>
        public string[] ExcelCaption
        {
            get { return _excelCaption; }
            set { _excelCaption = value; }
        }
        /// <summary>
        /// 获取EXCEL中需必填列的标志
        /// </summary>
        public string[] ExcelRequired
        {
            get { return _excelRequired; }
            set { _excelRequired = value; }
        }
        /// <summary>
        /// 获取EXCEL中需必填列的名称
        /// </summary>
        public string[] ExcelRequiredCaption
        {
            get { return _excelRequiredCaption; }
            set { _excelRequiredCaption = value; }
        }
        /// <summary>
        /// 列
        /// </summary>
        public int ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }
        /// <summary>
        /// 获取社会组织名册EXCEL表头行数。
        /// </summary>
        public int HeadRowCount
        {
            get { return _headRowCount; }
            set { _headRowCount = value; }
        }
        /// <summary>
        /// 获取社会组织类型键名
        /// </summary>
        public string JGLX
        {
            get { return _jglx; }
            set { _jglx = value; }
        }

        private string[] _excelColumnType;

        /// <summary>
        /// 导入表列属性0:文本1:数字2:日期3:其它(转换成字符串)
        /// </summary>
        public string[] ExcelColumnType
        {
            get { return _excelColumnType; }
            set { _excelColumnType = value; }
        }

        /// <summary>
        /// Only the jglx constructor loads this document. After the parameterless one it stays
        /// empty, and GetXmlInfo then fails at its first lookup because SelectSingleNode returns
        /// null; that failure is logged.
        /// </summary>
        public XmlDataDocument XML = new XmlDataDocument();

        public ReadImportRyConfig() { }

        /// <summary>
        /// 根据XML路径，标识，要取出的节点标志，得到XMl节点的KEY值列表和VALUE值列表
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="nodePath"></param>
        /// <param name="keyWhere"></param>
        /// <param name="keyArray"></param>
        /// <param name="valueArray"></param>
        public static void GetExcelHeadValue(XmlDocument xml, string nodePath, string keyWhere, out string[] keyArray, out string[] valueArray)
        {
            // Each node matched by nodePath whose key attribute equals keyWhere (an ordinal,
            // case-sensitive compare) adds the key and value attributes of every child, in
            // document order. Several matching nodes are appended in turn, and no match gives two
            // empty arrays. A missing attribute, or a comment or text child whose Attributes is
            // null, throws a NullReferenceException that is not caught here.
            List<string> listKeyArray = new List<string>();
            List<string> listValueArray = new List<string>();

            XmlNodeList xmlNodeList = xml.SelectNodes(nodePath);
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                if (xmlNode.Attributes["key"].Value.Equals(keyWhere))
                {
                    foreach (XmlNode xmlDetailNode in xmlNode.ChildNodes)
                    {
                        listKeyArray.Add(xmlDetailNode.Attributes["key"].Value);
                        listValueArray.Add(xmlDetailNode.Attributes["value"].Value);
                    }
                }
            }
            // Both arrays are filled in the same loop, so keyArray[i] and valueArray[i] always
            // come from the same child node; two children give two arrays of length two.
            keyArray = listKeyArray.ToArray();
            valueArray = listValueArray.ToArray();
        }
        public static void GetExcelHeadValue(XmlDocument xml, string nodePath, string keyWhere, out string[] valueArray)
        {
            List<string> listValueArray = new List<string>();

            XmlNodeList xmlNodeList = xml.SelectNodes(nodePath);
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                if (xmlNode.Attributes["key"].Value.Equals(keyWhere))
                {
                    foreach (XmlNode xmlDetailNode in xmlNode.ChildNodes)
                    {
                        listValueArray.Add(xmlDetailNode.Attributes["value"].Value);
                    }
                }
            }
            valueArray = listValueArray.ToArray();
        }
        public static string GetNodeValue(XmlDocument xml, string nodePath, string keyWhere)
        {
            // Returns the value attribute of the first matching node in document order; later
            // matches are ignored.
            XmlNodeList xmlNodeList = xml.SelectNodes(nodePath);
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                if (xmlNode.Attributes["key"].Value.Equals(keyWhere))
                {
                    return xmlNode.Attributes["value"].Value;
                }
                
            }
            // A missing key yields "0", so a caller cannot tell it apart from a node whose value
            // really is "0".
            return "0";
        }

        /// <summary>
        /// 打开并加载XML；若文件不存在，则返回null；
        /// </summary>
        /// <param name="fileName">XML文件名称</param>
        /// <returns></returns>
        public static XmlDocument OpenConfig(string fileName)
        {
            XmlDocument xmldoc = new XmlDocument();
            // A missing file gives null instead of an exception, but Load still throws for a file
            // that exists and is not well-formed XML.
            if (!System.IO.File.Exists(fileName))
            {
                return null;
            }
            xmldoc.Load(fileName);
            return xmldoc;
        }
        public static XmlDataDocument OpenConfig()
        {
            XmlDataDocument xmldoc = new XmlDataDocument();
            xmldoc.LoadXml(Properties.Resources.ImportRY);
            return xmldoc;

            
        }


        /// <summary>
        /// 从XML文件中获取EXCEL导入配置
        /// </summary>

        public ReadImportRyConfig(string jglx)
        {
             try {
             XML.LoadXml(Properties.Resources.ImportRY);
            // JGLX must be set before GetXmlInfo runs, because that method builds its XPath
            // strings from it. If LoadXml throws, JGLX stays unset and nothing is read.
            JGLX = jglx;
            this.GetXmlInfo();
            }
            catch(Exception ex){
                LogAccess.LogAppException(string.Format("读取导入{0}人员XLM失败，失败原因：{1}", jglx,ex.Message));
            }
      

        }
      

        /// <summary>
        /// 获取社会组织EXCEL中信息
        /// </summary>
        public  void GetXmlInfo()
        {
            try
            {

                // With JGLX set to X, the path is ImportRy//X//ColumnCount, which takes the first
                // ColumnCount descendant of any X element under ImportRy. A missing node or a
                // non-numeric value throws and drops to the catch below.
                ColumnCount = int.Parse(XML.SelectSingleNode(string.Format("ImportRy//{0}//ColumnCount", JGLX)).Attributes["value"].Value);
                HeadRowCount = int.Parse(XML.SelectSingleNode(string.Format("ImportRy//{0}//HeadRowCount", JGLX)).Attributes["value"].Value);

                // Results go into local lists and reach the properties only after the loop. A
                // failure midway therefore leaves the arrays as they were, while ColumnCount and
                // HeadRowCount have already changed.
                List<string> excelNum = new List<string>();
                List<string> excelKey = new List<string>();
                List<string> excelValue = new List<string>();
                List<string> excelCaption = new List<string>();
                List<string> excelRequired = new List<string>();
                List<string> excelRequiredCaption = new List<string>();
                List<string> excelColumnType = new List<string>();//各列属性
                // The number of column nodes found here is not compared with ColumnCount, so the
                // two can differ.
                XmlNodeList columnNodeList = XML.SelectNodes(string.Format("ImportRy//{0}//Head//column", JGLX));//得到EXCEL中列信息。

                foreach (XmlNode xnode in columnNodeList)
                {
                    // Every column node needs num, key, value, caption, columnType and isRequired
                    // attributes; any missing one throws a NullReferenceException.
                    excelNum.Add(xnode.Attributes["num"].Value);
                    excelKey.Add(xnode.Attributes["key"].Value);
                    excelValue.Add(xnode.Attributes["value"].Value);
                    excelCaption.Add(xnode.Attributes["caption"].Value);

                    excelColumnType.Add(xnode.Attributes["columnType"].Value);

                    // Only the exact string "true" marks a column required; "True" or "1" do not.
                    // For three columns where only the second is required, ExcelValue has three
                    // entries and ExcelRequired has one, holding that column's value attribute,
                    // not its key.
                    if (xnode.Attributes["isRequired"].Value == "true")
                    {
                        excelRequired.Add(xnode.Attributes["value"].Value);
                        excelRequiredCaption.Add(xnode.Attributes["caption"].Value);
                    }
                }

                ExcelNum = excelNum.ToArray();
                ExcelKey = excelKey.ToArray();
                ExcelCaption = excelCaption.ToArray();
                ExcelValue = excelValue.ToArray();
                ExcelRequired = excelRequired.ToArray();
                ExcelRequiredCaption = excelRequiredCaption.ToArray();
                ExcelColumnType = excelColumnType.ToArray();

            }
            catch (Exception ex)
            {
                // The error is only logged, so callers get no exception and may find the arrays
                // still null.
                LogAccess.LogAppException(string.Format("读取导入{0}人员XLM失败，失败原因：{1}", JGLX, ex.Message));
            }
        }
    }
}
