/*
 * Carries out the base client's data operations by calling a SOAP web service. Each operation
 * builds a fresh service proxy from the data client's server address and credentials. It then
 * passes the data server name, context and credentials to the matching authenticated call and
 * disposes the proxy afterward. No connection state is kept between calls.
 */
using System.Net;

namespace BrasaRex.IIS
{
    public class BrasaRexClientIIS : Client.BrasaRexClient
    {

        public override string ToString()
        {
            // A fixed label that identifies this client variant.
            return "IIS";
        }

        private DataServer.wsDataServer CreateClient(string serverAddress, string userName, string password)
        {
            DataServer.wsDataServer webServiceClient = new DataServer.wsDataServer();
            // Outbound requests go through the system's configured web proxy, authenticated as the
            // current user's security context, while the service itself receives the supplied user
            // name and password.
            webServiceClient.Proxy = WebRequest.GetSystemWebProxy();
            webServiceClient.Proxy.Credentials = CredentialCache.DefaultCredentials;
            // The service path is appended after a slash, so the server address is expected
            // without a trailing one.
            webServiceClient.Url = string.Format("{0}/VALRELINBusinessConnect/wsDataServer.asmx", serverAddress);
            webServiceClient.Credentials = new NetworkCredential(userName, password);
            return webServiceClient;
        }

        public override string GetSchema(Client.DataClient dataClient)
        {
            using (DataServer.wsDataServer webServiceClient = CreateClient(dataClient.ServerAddress, dataClient.UserName, dataClient.Password))
            {
                // Credentials travel both on the HTTP request and as arguments to the Auth
                // operation; the service's reply is returned as a string.
                return webServiceClient.GetSchemaAuth(dataClient.DataServerName, dataClient.Context, dataClient.UserName, dataClient.Password);
            }
        }

        public override string ReadView(Client.DataClient dataClient, string filter)
        {
            using (DataServer.wsDataServer webServiceClient = CreateClient(dataClient.ServerAddress, dataClient.UserName, dataClient.Password))
            {
                return webServiceClient.ReadViewAuth(dataClient.DataServerName, filter, dataClient.Context, dataClient.UserName, dataClient.Password);
            }
        }

        public override string ReadRecord(Client.DataClient dataClient, string pk)
        {
            using (DataServer.wsDataServer webServiceClient = CreateClient(dataClient.ServerAddress, dataClient.UserName, dataClient.Password))
            {
                return webServiceClient.ReadRecordAuth(dataClient.DataServerName, pk, dataClient.Context, dataClient.UserName, dataClient.Password);
            }
        }

        public override string SaveRecord(Client.DataClient dataClient, string xml)
        {
            using (DataServer.wsDataServer webServiceClient = CreateClient(dataClient.ServerAddress, dataClient.UserName, dataClient.Password))
            {
                // The record is sent as an XML string, and the service's reply is handed back to
                // the caller unchanged.
                return webServiceClient.SaveRecordAuth(dataClient.DataServerName, xml, dataClient.Context, dataClient.UserName, dataClient.Password);
            }
        }
    }
}
