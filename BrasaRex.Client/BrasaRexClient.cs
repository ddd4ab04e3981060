/*
 * The transport DataClient calls through: each method sends one data-server request for the given
 * client's server, data server, context and credentials, and returns the server's string.
 */
namespace BrasaRex.Client
{
    public abstract class BrasaRexClient
    {
        public abstract string GetSchema(DataClient dataClient);

        public abstract string ReadView(DataClient dataClient, string filter);

        public abstract string ReadRecord(DataClient dataClient, string pk);

        public abstract string SaveRecord(DataClient dataClient, string xml);
    }
}
