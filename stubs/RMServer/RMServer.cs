/*
 * Stand-in for the application server that the clients call, which these machines lack: a plain
 * HttpListener SOAP 1.1 server (document/literal, wrapped) for the SQL-query service
 * ({address}/wsConsultaSQL/IwsConsultaSQL), the process service ({address}/wsProcess/IwsProcess)
 * and the data server ({address}/VALRELINBusinessConnect/wsDataServer.asmx). It works on its own
 * data files beside it (RMServer.xml: users, sentences, processes; DataServers/*.xml: one DataSet
 * a data server), held in memory while it runs. Every request must carry the Basic credentials of
 * one of its users; a failure answers a SOAP fault with its message.
 * Start: mono RMServer.exe [address], the address defaulting to http://localhost:8051/.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace RMServer
{
    public class Server
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly DataSet config = new DataSet();
        private readonly Dictionary<string, DataSet> dataServers = new Dictionary<string, DataSet>();

        public Server(string address)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            config.ReadXml(Path.Combine(folder, "RMServer.xml"));
            foreach (string file in Directory.GetFiles(Path.Combine(folder, "DataServers"), "*.xml")) {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(file);
                dataServers.Add(Path.GetFileNameWithoutExtension(file), dataSet);
            }
            listener.Prefixes.Add(address.EndsWith("/") ? address : address + "/");
        }

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:8051/";
            new Server(address).Start();
            Console.WriteLine("RMServer listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true) {
                HttpListenerContext context;
                try {
                    context = listener.GetContext();
                }
                catch (Exception) {
                    return; // stopped
                }
                ThreadPool.QueueUserWorkItem(state => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string operation = null, ns = null, result = null, fault = null;
            try {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);

                // Basic authentication, asked for with a 401 once the whole request has been read
                // (Mono's own challenge leaves requests with a body unanswered after a while).
                string authorization = context.Request.Headers["Authorization"] ?? "";
                if (!authorization.StartsWith("Basic ")) {
                    context.Response.StatusCode = 401;
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"RMServer\"");
                    context.Response.Close();
                    return;
                }
                string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
                XmlElement body = (XmlElement)request.GetElementsByTagName("Body", SoapNamespace)[0];
                XmlElement call = (XmlElement)body.SelectSingleNode("*");
                operation = call.LocalName;
                ns = call.NamespaceURI;
                Func<string, string> arg = name => call[name, ns] != null ? call[name, ns].InnerText : null;

                string user = CheckUser(credentials[0], credentials[1]);
                lock (dataServers)
                    result = Call(operation, arg, user);
            }
            catch (Exception e) {
                fault = e.Message;
            }

            context.Response.StatusCode = fault == null ? 200 : 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                if (fault == null) {
                    writer.WriteStartElement(operation + "Response", ns);
                    writer.WriteElementString(operation + "Result", ns, result);
                    writer.WriteEndElement();
                }
                else {
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", fault);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.Close();
        }

        private string Call(string operation, Func<string, string> arg, string user)
        {
            // The data server's "Auth" operations also carry the user and password in the body.
            if (operation.EndsWith("Auth")) {
                user = CheckUser(arg("Usuario"), arg("Senha"));
                operation = operation.Substring(0, operation.Length - 4);
            }

            switch (operation) {
                case "AutenticaAcesso":
                    return user;
                case "GetSchema":
                    return DataServer(arg("DataServerName")).GetXmlSchema();
                case "ReadView":
                    return ReadView(DataServer(arg("DataServerName")), arg("Filtro"));
                case "ReadRecord":
                    return ReadRecord(DataServer(arg("DataServerName")), arg("PrimaryKey"));
                case "SaveRecord":
                    return SaveRecord(arg("DataServerName"), arg("XML"));
                case "RealizarConsultaSQL":
                    return RealizarConsultaSQL(arg("codSentenca"), arg("codColigada"), arg("codSistema"), arg("parameters"));
                case "ExecuteWithXmlParams":
                    return ExecuteWithXmlParams(arg("ProcessServerName"), arg("strXmlParams"));
                default:
                    throw new Exception("Operação desconhecida: " + operation);
            }
        }

        private string CheckUser(string user, string password)
        {
            foreach (DataRow row in config.Tables["Usuario"].Rows) {
                if (Convert.ToString(row["CODUSUARIO"]) == user && Convert.ToString(row["SENHA"]) == password)
                    return user;
            }
            throw new Exception("Usuário ou senha inválidos.");
        }

        private DataSet DataServer(string name)
        {
            DataSet dataSet;
            if (name == null || !dataServers.TryGetValue(name, out dataSet))
                throw new Exception("DataServer não encontrado: " + name);
            return dataSet;
        }

        private static string ReadView(DataSet dataSet, string filter)
        {
            DataSet view = dataSet.Clone();
            foreach (DataRow row in dataSet.Tables[0].Select(filter))
                view.Tables[0].ImportRow(row);
            return view.GetXml();
        }

        /// <summary>
        /// The master row whose key values (joined by ';') are given, with its child rows; no rows
        /// when a key value is empty or no row has that key.
        /// </summary>
        private static string ReadRecord(DataSet dataSet, string primaryKey)
        {
            DataTable master = dataSet.Tables[0];
            DataSet record = dataSet.Clone();
            string[] values = (primaryKey ?? "").Split(';');
            if (values.Length == master.PrimaryKey.Length && Array.IndexOf(values, "") < 0) {
                object[] key = new object[values.Length];
                for (int i = 0; i < key.Length; i++)
                    key[i] = Convert.ChangeType(values[i], master.PrimaryKey[i].DataType, CultureInfo.InvariantCulture);
                DataRow row = master.Rows.Find(key);
                if (row != null) {
                    record.Tables[0].ImportRow(row);
                    foreach (DataRelation relation in master.ChildRelations) {
                        foreach (DataRow child in row.GetChildRows(relation))
                            record.Tables[relation.ChildTable.TableName].ImportRow(child);
                    }
                }
            }
            return record.GetXml();
        }

        /// <summary>
        /// Applies the DataSet XML (a DiffGram's added, modified and deleted rows as such, plain rows
        /// upserted by key). A new master row with an empty or non-positive key gets the next key.
        /// Returns the key of the first master row, joined by ';'.
        /// </summary>
        private string SaveRecord(string name, string xml)
        {
            DataSet dataSet = DataServer(name);
            DataSet changes = dataSet.Clone();
            using (StringReader reader = new StringReader(xml))
                changes.ReadXml(reader, XmlReadMode.IgnoreSchema);

            DataTable master = changes.Tables[0];
            DataColumn keyColumn = master.PrimaryKey[0];
            int nextKey = 0;
            foreach (DataRow row in dataSet.Tables[0].Rows)
                nextKey = Math.Max(nextKey, Convert.ToInt32(row[keyColumn.ColumnName]));

            foreach (DataTable table in changes.Tables) {
                foreach (DataRow row in table.Rows) {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    foreach (DataColumn column in table.Columns) {
                        if (!column.AllowDBNull && !column.AutoIncrement && Convert.ToString(row[column]) == "")
                            throw new Exception(string.Format("O campo '{0}' da tabela '{1}' é obrigatório.", column.Caption, table.TableName));
                    }
                    if (table == master && row.RowState == DataRowState.Added && (row[keyColumn] == DBNull.Value || Convert.ToInt32(row[keyColumn]) <= 0))
                        row[keyColumn] = ++nextKey; // child rows follow through the relation
                }
            }

            DataSet saved = dataSet.Copy();
            saved.Merge(changes);
            saved.AcceptChanges();
            dataServers[name] = saved;

            if (master.Rows.Count == 0)
                return "";
            DataRow first = master.Rows[0];
            DataRowVersion version = first.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
            List<string> key = new List<string>();
            foreach (DataColumn column in master.PrimaryKey)
                key.Add(Convert.ToString(first[column, version], CultureInfo.InvariantCulture));
            return string.Join(";", key);
        }

        /// <summary>
        /// The stand-in has no SQL engine: each sentence names one table of a data server, and each
        /// parameter ("NAME=value;NAME2=value") keeps the rows whose column of that name holds the value.
        /// </summary>
        private string RealizarConsultaSQL(string codSentenca, string codColigada, string codSistema, string parameters)
        {
            DataRow sentence = null;
            foreach (DataRow row in config.Tables["Sentenca"].Rows) {
                if (Convert.ToString(row["CODCOLIGADA"]) == codColigada && Convert.ToString(row["CODSISTEMA"]) == codSistema && Convert.ToString(row["CODSENTENCA"]) == codSentenca)
                    sentence = row;
            }
            if (sentence == null)
                throw new Exception(string.Format("Sentença {0} não encontrada para a coligada {1} e o sistema {2}.", codSentenca, codColigada, codSistema));

            DataTable table = DataServer(Convert.ToString(sentence["DATASERVER"])).Tables[Convert.ToString(sentence["TABELA"])];
            DataTable result = table.Clone();
            foreach (DataRow row in table.Rows) {
                bool selected = true;
                foreach (string parameter in (parameters ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
                    string[] pair = parameter.Split(new[] { '=' }, 2);
                    if (!table.Columns.Contains(pair[0]))
                        throw new Exception("Parâmetro desconhecido: " + pair[0]);
                    selected &= Convert.ToString(row[pair[0]], CultureInfo.InvariantCulture) == (pair.Length > 1 ? pair[1] : "");
                }
                if (selected)
                    result.ImportRow(row);
            }

            DataSet resultSet = new DataSet("Resultado");
            resultSet.Tables.Add(result);
            using (StringWriter writer = new StringWriter()) {
                resultSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Runs a process: records a run in RMSJobData (its parameters class and XML) and returns its id.
        /// </summary>
        private string ExecuteWithXmlParams(string processServerName, string xml)
        {
            XmlDocument parameters = new XmlDocument();
            parameters.LoadXml(xml);

            DataRow process = null;
            foreach (DataRow row in config.Tables["Processo"].Rows) {
                if (Convert.ToString(row["NOME"]) == processServerName)
                    process = row;
            }
            if (process == null)
                throw new Exception("Processo não encontrado: " + processServerName);

            DataTable jobs = DataServer("RMSJobData").Tables[0];
            int id = 0;
            foreach (DataRow row in jobs.Rows)
                id = Math.Max(id, Convert.ToInt32(row["IDJOB"]));
            id++;

            using (MemoryStream stream = new MemoryStream()) {
                parameters.Save(stream);
                DataRow job = jobs.NewRow();
                job["IDJOB"] = id;
                job["CLASSEPROCESSO"] = processServerName;
                job["DATAEXECUCAO"] = DateTime.Now;
                job["ClasseParametros"] = process["CLASSEPARAMETROS"];
                job["ValorParametros"] = stream.ToArray();
                jobs.Rows.Add(job);
            }
            jobs.AcceptChanges();
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
