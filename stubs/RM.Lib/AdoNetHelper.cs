/*
 * Stand-in for the host's client library RM.Lib.dll (which cannot be had), with only the members
 * the test tool calls. AdoNetHelper: binary serialization of a DataSet, row states kept.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RM.Lib
{
    public static class AdoNetHelper
    {
        public static byte[] SerializeDataSet(DataSet dataSet)
        {
            using (MemoryStream stream = new MemoryStream()) {
                new BinaryFormatter().Serialize(stream, dataSet);
                return stream.ToArray();
            }
        }

        public static DataSet DeserializeDataSet(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
                return (DataSet)new BinaryFormatter().Deserialize(stream);
        }
    }
}
