/*
 * Tests that ReadImportRyConfig loads the staff-import column definitions for a unit kind from its
 * ImportRY resource, and that the static helpers read keys and values from an XML config file.
 * When loading fails, the failure is written to AppException.txt and the column arrays stay unset.
 * The log is checked through AppExceptionLog, and only the text added after a measured length
 * counts. The helper test builds its own XML in a temporary file and deletes it at the end.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// ReadImportRyConfig: the staff-import columns from the ImportRY resource, and the static XML helpers.
    /// </summary>
    public class ReadImportRyConfigTests
    {
        /// <summary>
        /// Reads all of AppException.txt beside the test assembly, or returns "" when the file
        /// doesn't exist. Callers record its length first and then search only the Substring after
        /// that length, so entries from earlier runs or tests cannot satisfy an assertion.
        /// </summary>
        static string AppExceptionLog()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppException.txt");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Fact]
        public void The_resource_is_read_into_its_columns_for_each_unit_kind()
        {
            var zgbm = new ReadImportRyConfig("ZGBM");
            Assert.Equal(9, zgbm.ColumnCount);
            Assert.Equal(2, zgbm.HeadRowCount);
            Assert.Equal(new[] { "A", "B", "C", "D", "E", "F", "G", "H", "I" }, zgbm.ExcelNum);
            Assert.Equal("sfzh", zgbm.ExcelKey[5]);
            Assert.Equal("SFZH", zgbm.ExcelValue[5]);
            Assert.Equal("身份证号", zgbm.ExcelCaption[5]);
            // Column types are kept as strings, so column index 4 has the type "2", not the number
            // 2.
            Assert.Equal("2", zgbm.ExcelColumnType[4]);
            Assert.Equal(new[] { "XM", "XB", "SFZH", "ZBZT" }, zgbm.ExcelRequired);
            Assert.Equal(new[] { "姓名", "性别", "身份证号", "编制类别" }, zgbm.ExcelRequiredCaption);

            var sydw = new ReadImportRyConfig("SYDW");
            // For "SYDW", the number of Excel column letters equals ColumnCount.
            Assert.Equal(sydw.ColumnCount, sydw.ExcelNum.Length);
            Assert.Equal("经费形式", sydw.ExcelCaption[7]);
            // With no argument, OpenConfig returns the resource document whose root element is
            // ImportRy.
            Assert.Equal("ImportRy", ReadImportRyConfig.OpenConfig().DocumentElement.Name);
        }

        [Fact]
        public void A_missing_attribute_or_an_unknown_kind_is_logged_and_leaves_the_columns_unset()
        {
            // The parameterless constructor loads nothing, so XML and JGLX are filled in by hand
            // here before GetXmlInfo runs. It fails on this one-column SYRY section, logs a
            // message naming the kind, and leaves ExcelNum and ExcelRequired null rather than
            // half-filled.
            var config = new ReadImportRyConfig();
            config.XML.LoadXml("<ImportRy><SYRY><ColumnCount value='1'/><HeadRowCount value='1'/><Head>" +
                "<column num='A' key='xm' value='XM' caption='姓名' columnType='0'/></Head></SYRY></ImportRy>");
            config.JGLX = "SYRY";
            int before = AppExceptionLog().Length;
            config.GetXmlInfo();
            Assert.Contains("读取导入SYRY人员XLM失败", AppExceptionLog().Substring(before));
            Assert.Null(config.ExcelNum);
            Assert.Null(config.ExcelRequired);

            before = AppExceptionLog().Length;
            // An unknown kind fails inside the constructor itself. The log message includes "05",
            // ExcelKey stays null and ColumnCount stays 0.
            var unknown = new ReadImportRyConfig("05");
            Assert.Contains("读取导入05人员XLM失败", AppExceptionLog().Substring(before));
            Assert.Null(unknown.ExcelKey);
            Assert.Equal(0, unknown.ColumnCount);
        }

        [Fact]
        public void The_static_helpers_read_keys_and_values_of_a_config_file()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Config><Item key='head' value='2'><col key='xm' value='姓名'/><col key='xb' value='性别'/></Item>" +
                "<Item key='other' value='9'><col key='x' value='y'/></Item></Config>");
            XmlDocument xml = ReadImportRyConfig.OpenConfig(file);

            // The overload with two out arrays finds the Item under "Config//Item" whose key is
            // "head" and returns the key and value of each child col, in document order. The
            // overload with one out array returns only the values, here for "other".
            ReadImportRyConfig.GetExcelHeadValue(xml, "Config//Item", "head", out string[] keys, out string[] values);
            Assert.Equal(new[] { "xm", "xb" }, keys);
            Assert.Equal(new[] { "姓名", "性别" }, values);
            ReadImportRyConfig.GetExcelHeadValue(xml, "Config//Item", "other", out values);
            Assert.Equal(new[] { "y" }, values);
            Assert.Equal("2", ReadImportRyConfig.GetNodeValue(xml, "Config//Item", "head"));
            // GetNodeValue returns the value attribute of the matching Item. A key that no Item
            // has gives "0", not null or "".
            Assert.Equal("0", ReadImportRyConfig.GetNodeValue(xml, "Config//Item", "none"));
            // A path that does not exist gives null instead of an exception.
            Assert.Null(ReadImportRyConfig.OpenConfig(file + ".missing"));
            File.Delete(file);
        }
    }
}
