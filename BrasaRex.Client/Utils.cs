/*
 * DataSet XML and type helpers shared by DataClient and the test tool. Record XML is a DiffGram, so
 * row states (a deleted row among them) travel with it; with the schema it is the schema followed
 * by the DiffGram inside one element, which ReadXml reads back as well.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace BrasaRex.Client
{
    public static class Utils
    {
        public static DataSet LoadDataSet(string xml)
        {
            DataSet dataSet = new DataSet();
            if (!string.IsNullOrEmpty(xml))
                LoadDataSet(dataSet, xml);
            return dataSet;
        }

        /// <summary>
        /// Replaces the rows of the DataSet with those of the XML (plain data or DiffGram, with or
        /// without an inline schema). A DataSet that has its tables keeps its own schema.
        /// </summary>
        public static void LoadDataSet(DataSet dataSet, string xml)
        {
            dataSet.Clear();
            using (StringReader reader = new StringReader(xml))
                dataSet.ReadXml(reader, dataSet.Tables.Count > 0 ? XmlReadMode.IgnoreSchema : XmlReadMode.Auto);
        }

        public static string GetDataSetXML(DataSet dataSet, bool includeSchema, bool clearExtendedProperties)
        {
            if (clearExtendedProperties) {
                dataSet = dataSet.Copy();
                dataSet.ExtendedProperties.Clear();
                foreach (DataTable table in dataSet.Tables) {
                    table.ExtendedProperties.Clear();
                    foreach (DataColumn column in table.Columns)
                        column.ExtendedProperties.Clear();
                }
            }

            using (StringWriter sw = new StringWriter()) {
                using (XmlWriter writer = XmlWriter.Create(sw, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true })) {
                    if (includeSchema) {
                        writer.WriteStartElement(dataSet.DataSetName, dataSet.Namespace);
                        dataSet.WriteXmlSchema(writer);
                    }
                    dataSet.WriteXml(writer, XmlWriteMode.DiffGram);
                    if (includeSchema)
                        writer.WriteEndElement();
                }
                return sw.ToString();
            }
        }

        public static object ConvertToType(object value, Type type)
        {
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Loads an assembly from the program's folder; null when the file is not there.
        /// </summary>
        public static Assembly LoadAssembly(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        }

        /// <summary>
        /// Process parameters travel as XML: reads them back as an object of the given type.
        /// </summary>
        public static object BytesToObject(byte[] bytes, Type type)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
                return new XmlSerializer(type).Deserialize(stream);
        }
    }
}
