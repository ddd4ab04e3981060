/*
 * Runs one server process per call. Execute builds a SOAP proxy from the stored address and
 * credentials, passes ServerName and the caller's XML to ExecuteWithXmlParams, returns the string
 * that call gives back, and disposes the proxy. Any failure becomes a plain Exception with a fixed
 * prefix and only the inner message. The four fields are set once in the constructor, so one
 * instance always targets the same server and user.
 */
using System;
using BrasaRex.Client.Process;


namespace BrasaRex.Client
{
    public class ProcessClient
    {
        public readonly string ServerAddress;
        public readonly string ServerName;
        public readonly string UserName;
        public readonly string Password;

        public ProcessClient(string serverAddress, string serverName, string userName, string password)
        {
            this.ServerAddress = serverAddress;
            this.ServerName = serverName;
            this.UserName = userName;
            this.Password = password;
        }

        public string Execute(string xml)
        {
            try
            {
                using (var client = CreateClient(ServerAddress, UserName, Password))
                    return client.ExecuteWithXmlParams(ServerName, xml);
            }
            catch (Exception e)
            {
                throw new Exception("Erro ao executar o processo.\r\n\r\n" + e.Message);
            }
        }

        private RM_IwsProcess CreateClient(string serverAddress, string userName, string password)
        {
            RM_IwsProcess rmsProcessClient = new RM_IwsProcess();
            // The system proxy authenticates with the current security context, while the service
            // itself receives the stored user name and password.
            rmsProcessClient.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            rmsProcessClient.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
            rmsProcessClient.Url = String.Format("{0}/wsProcess/IwsProcess", serverAddress);
            rmsProcessClient.Credentials = new System.Net.NetworkCredential(userName, password);
            return rmsProcessClient;
        }
    }
}
