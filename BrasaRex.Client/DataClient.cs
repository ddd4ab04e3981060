/*
 * Reads and saves the data of one data server. Every call goes through the BrasaRexClient that the
 * program hands over at start (BrasaRexClient), with the address, context and credentials given
 * to the constructor. Views and records are loaded into the data server's own schema, so typed
 * columns (DateTime, byte[]) keep their types.
 */
using System;
using System.Data;
using System.Xml;

namespace BrasaRex.Client
{
    public class DataClient
    {
        public static BrasaRexClient BrasaRexClient;

        public readonly string ServerAddress;
        public readonly string DataServerName;
        public readonly string Context;
        public readonly string UserName;
        public readonly string Password;

        public DataClient(string serverAddress, string dataServerName, string context, string userName, string password)
        {
            this.ServerAddress = serverAddress;
            this.DataServerName = dataServerName;
            this.Context = context;
            this.UserName = userName;
            this.Password = password;
        }

        public string ReadSchema()
        {
            return BrasaRexClient.GetSchema(this);
        }

        public DataSet ReadView(string filter, ref string xmlData)
        {
            xmlData = BrasaRexClient.ReadView(this, filter);
            if (string.IsNullOrEmpty(xmlData))
                return new DataSet();

            DataSet dataSet = Utils.LoadDataSet(ReadSchema());
            Utils.LoadDataSet(dataSet, xmlData);
            return dataSet;
        }

        public DataSet ReadRecord(object[] pk, out string messageError)
        {
            string xml = BrasaRexClient.ReadRecord(this, string.Join(";", Array.ConvertAll(pk, key => Convert.ToString(key))));
            DataSet dataSet = Utils.LoadDataSet(ReadSchema());
            messageError = null;
            try {
                Utils.LoadDataSet(dataSet, xml);
            }
            catch (XmlException) {
                // Not record XML: the server answered with an error text.
                messageError = xml;
            }
            dataSet.AcceptChanges();
            return dataSet;
        }

        public string[] SaveRecord(DataSet dataSet, bool includeSchema, bool clearExtendedProperties)
        {
            string pk = BrasaRexClient.SaveRecord(this, Utils.GetDataSetXML(dataSet, includeSchema, clearExtendedProperties));
            return string.IsNullOrEmpty(pk) ? null : pk.Split(';');
        }
    }
}
