/*
 * Each Read call builds a fresh SOAP proxy from the stored server address and credentials, runs
 * one query with it, and disposes it. Any failure is rethrown as a plain Exception carrying only
 * the inner message after a fixed prefix.
 */
using System;

namespace BrasaRex.Client
{
    public class ConsSQLClient
    {
        public readonly string ServerAddress;
        public readonly string UserName;
        public readonly string Password;

        public ConsSQLClient(string serverAddress, string userName, string password)
        {
            this.ServerAddress = serverAddress;
            this.UserName = userName;
            this.Password = password;

        }

        public String Read(int codColigada, string codSistema, string codSentenca, string parameters)
        {
            try
            {
                using (var client = CreateClient())
                    return client.RealizarConsultaSQL(codSentenca, codColigada, true, codSistema, parameters);
            }
            catch (Exception e)
            {
                // The inner exception's type and stack trace are not kept; callers get only its
                // message text.
                throw new Exception("Erro ao executar a consulta SQL.\r\n\r\n" + e.Message);
            }
        }

        private ConsSQL.RM_IwsConsultaSQL CreateClient()
        {
            ConsSQL.RM_IwsConsultaSQL rmsConsSQL = new ConsSQL.RM_IwsConsultaSQL();
            rmsConsSQL.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            rmsConsSQL.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
            // ServerAddress is joined to the service path with a slash, so a value that already
            // ends in "/" produces a double slash in the endpoint path.
            rmsConsSQL.Url = String.Format("{0}/wsConsultaSQL/IwsConsultaSQL", this.ServerAddress);
            rmsConsSQL.Credentials = new System.Net.NetworkCredential(this.UserName, this.Password);

            return rmsConsSQL;
        }

    }
}
