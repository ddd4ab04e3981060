/*
 * Tests for the client library, run against a TestServer that each server-backed test starts in a
 * `using` block on a free local port, so every test sees the server's data as freshly loaded. The
 * tests cover reading and errors through ConsSQLClient, ProcessClient runs that later show up in
 * RMSJobData, and parsing of the program's _Broker.dat. They also cover DataClient reads and
 * saves, the XML round trip of a record, the wsDataServer proxy with and without explicit
 * credentials, and how TalreNo.DataUtils.GetDataTable resolves a table. The Data helper writes a
 * static client, so it must run before every DataClient is built.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using BrasaRex.Client;
using BrasaRex.IIS;
using BrasaRex.IIS.DataServer;
using Xunit;

namespace BackEnd.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// The same credentials serve every server-backed test; the wrong-password cases swap in
        /// "errada" to get the server's invalid-login message.
        /// </summary>
        private const string User = "mestre", Password = "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// DataClient.BrasaRexClient is static, so it is reassigned on each call before
        /// construction; the context string fixes CodColigada 1 and CodSistema G for every
        /// DataClient made here.
        /// </summary>
        private static DataClient Data(TestServer server, string dataServerName)
        {
            DataClient.BrasaRexClient = new BrasaRexClientIIS();
            return new DataClient(server.Address, dataServerName, "CodColigada=1;CodSistema=G", User, Password);
        }

        [Fact]
        public void ConsSQLReadRunsTheSentenceWithItsParameters()
        {
            using (TestServer server = new TestServer()) {
                ConsSQLClient client = new ConsSQLClient(server.Address, User, Password);
                // Read takes the coligada, the system and the sentence name, followed by
                // NAME=VALUE parameters joined by ';' (the second call passes two), and
                // Utils.LoadDataSet turns the returned XML into a DataSet whose first table holds
                // the rows.
                DataTable people = Utils.LoadDataSet(client.Read(1, "G", "CAD.CLIENTES", "TIPO=F")).Tables[0];
                DataTable companies = Utils.LoadDataSet(client.Read(1, "G", "CAD.CLIENTES", "TIPO=J;ATIVO=1")).Tables[0];

                // TIPO=F is expected to yield exactly these two names in this order, and TIPO=J
                // with ATIVO=1 exactly one row.
                Assert.Equal(new[] { "Ana Souza", "Bruno Alves" }, Array.ConvertAll(people.Select(), row => (string)row["NOME"]));
                Assert.Equal("Comércio Lima Ltda", Assert.Single(companies.Select())["NOME"]);
            }
        }

        [Fact]
        public void ConsSQLFailuresCarryTheServersMessage()
        {
            using (TestServer server = new TestServer()) {
                // Assert.Throws demands the exact type, so an unknown sentence and a rejected
                // login must both surface as a plain Exception, not a subclass.
                Exception unknown = Assert.Throws<Exception>(() => new ConsSQLClient(server.Address, User, Password).Read(1, "G", "CAD.NADA", ""));
                Exception wrongPassword = Assert.Throws<Exception>(() => new ConsSQLClient(server.Address, User, "errada").Read(1, "G", "CAD.CLIENTES", ""));

                // The message is a fixed heading, a blank line and then the server's own text,
                // which here names the unknown sentence.
                Assert.StartsWith("Erro ao executar a consulta SQL.\r\n\r\n", unknown.Message);
                Assert.Contains("CAD.NADA", unknown.Message);
                Assert.Equal("Erro ao executar a consulta SQL.\r\n\r\nUsuário ou senha inválidos.", wrongPassword.Message);
            }
        }

        [Fact]
        public void ProcessExecuteRecordsARunThatTheJobDataShows()
        {
            using (TestServer server = new TestServer()) {
                ProcessClient client = new ProcessClient(server.Address, "CadExportaClienteProc", User, Password);
                // Execute returns the new job's id as a string; the run is then looked up through
                // the RMSJobData data server by its process class.
                string id = client.Execute("<RMSProcessParams><Descricao>Exportar</Descricao></RMSProcessParams>");
                string xml = null;
                DataRow run = Assert.Single(Data(server, "RMSJobData").ReadView("CLASSEPROCESSO = 'CadExportaClienteProc'", ref xml).Tables[0].Select());

                // IDJOB is compared as text through Convert.ToString, whatever type the column
                // comes back with.
                Assert.Equal(id, Convert.ToString(run["IDJOB"]));
                Assert.Equal("RM.Lib.RMSProcessParams,RM.Lib.dll", run["ClasseParametros"]);
                // ValorParametros holds the parameters as bytes, and Utils.BytesToObject rebuilds
                // them into the type that ClasseParametros names.
                Assert.Equal("Exportar", ((RM.Lib.RMSProcessParams)Utils.BytesToObject((byte[])run["ValorParametros"], typeof(RM.Lib.RMSProcessParams))).Descricao);

                // Unclosed parameter XML fails with its own heading, in the same
                // heading-blank-line-text layout as ConsSQL.
                Exception malformed = Assert.Throws<Exception>(() => client.Execute("<RMSProcessParams>"));
                Assert.StartsWith("Erro ao executar o processo.\r\n\r\n", malformed.Message);
            }
        }

        [Fact]
        public void BrokerFileListsTheTypeSServers()
        {
            // The test overwrites the program's real _Broker.dat, and the finally block writes the
            // saved text back, which also recreates the file after the deletion below.
            string file = Ui.ProgramFolder + "_Broker.dat";
            string shipped = File.ReadAllText(file);
            try {
                // Of the three data rows only those with Type S count, so UmaAcao (Type A) is left
                // out, and the empty line between rows must be skipped without error.
                File.WriteAllText(file, "LocaleId,Id,Caption,FullClassName,Assembly,Type,SubType,Published,AutoRegister,NotifyRegister,HostClientEnabled\n"
                    + "pt-BR,UmData,Um&#$%@ dois,C,A.dll,S,D,True,True,False,False\n\n"
                    + "pt-BR,UmaAcao,Acao,C,A.dll,A,V,True,True,False,False\n"
                    + "pt-BR,UmProc,Proc,C,A.dll,S,P,True,True,False,False\n");
                Assert.Equal(new[] { "UmData", "UmProc" }, RMSBrokerFile.GetServerNames());
                // The caption is expected to come back with ", " in place of the &#$%@ sequence.
                Assert.Equal("Um, dois", RMSBrokerFile.LoadBrokerData().Tables["BROKER"].Rows[0]["Caption"]);

                // A header lacking most columns makes GetServerNames throw with its heading, while
                // a missing file (below) yields an empty list instead.
                File.WriteAllText(file, "LocaleId,Id,Type\npt-BR,UmData,S\n");
                Assert.StartsWith("Erro ao carregar lista de servidores\r\n\r\n", Assert.Throws<Exception>(() => RMSBrokerFile.GetServerNames()).Message);

                File.Delete(file);
                Assert.Empty(RMSBrokerFile.GetServerNames());
            }
            finally {
                File.WriteAllText(file, shipped);
            }
        }

        [Fact]
        public void DataClientReadsAndSavesThroughTheClientItIsHanded()
        {
            using (TestServer server = new TestServer()) {
                DataClient client = Data(server, "CadClienteData");
                string xml = null;
                // ReadView returns the DataSet and also fills xml through the ref parameter; the
                // filter's date literal is in dd/MM/yyyy form, and the column arrives typed as
                // DateTime.
                DataTable view = client.ReadView("(DATACADASTRO > '01/01/2021')", ref xml).Tables[0];
                Assert.Equal(typeof(DateTime), view.Columns["DATACADASTRO"].DataType);
                Assert.Equal(2, view.Rows.Count);
                Assert.Contains("Bruno Alves", xml);

                string error;
                // On success the out error stays null, and the loaded rows are Unchanged, so the
                // edit below marks the row Modified.
                DataSet record = client.ReadRecord(new object[] { 2 }, out error);
                Assert.Null(error);
                Assert.Equal(DataRowState.Unchanged, Assert.Single(record.Tables["Cliente"].Select()).RowState);
                Assert.Equal(2, record.Tables["Contato"].Rows.Count);

                record.Tables["Cliente"].Rows[0]["NOME"] = "Lima S.A.";
                // SaveRecord returns the saved records' keys as strings, and reading back with the
                // string "2" shows a text key is accepted.
                Assert.Equal(new[] { "2" }, client.SaveRecord(record, true, true));
                Assert.Equal("Lima S.A.", client.ReadRecord(new object[] { "2" }, out error).Tables["Cliente"].Rows[0]["NOME"]);
                // A null key gives an empty Cliente table rather than an exception.
                Assert.Empty(client.ReadRecord(new object[] { null }, out error).Tables["Cliente"].Rows);
            }
        }

        [Fact]
        public void RecordXmlKeepsRowStatesAndTheRecordsOwnProperties()
        {
            using (TestServer server = new TestServer()) {
                string error;
                DataSet record = Data(server, "CadClienteData").ReadRecord(new object[] { 1 }, out error);
                record.Tables["Cliente"].Rows[0].Delete();

                // With true, true the XML carries the schema but no msprop attributes, while the
                // column keeps its $ControlType extended property in memory; passing false for the
                // last argument writes them out.
                string xml = Utils.GetDataSetXML(record, true, true);
                Assert.Contains("xs:schema", xml);
                Assert.DoesNotContain("msprop", xml);
                Assert.Equal("List", record.Tables["Cliente"].Columns["TIPO"].ExtendedProperties["$ControlType"]);
                Assert.Contains("msprop", Utils.GetDataSetXML(record, true, false));

                // Clone copies only the schema. Loading the XML into the copy must restore the row
                // as Deleted, and a deleted row's value can be read only through
                // DataRowVersion.Original.
                DataSet copy = record.Clone();
                Utils.LoadDataSet(copy, xml);
                Assert.Equal(DataRowState.Deleted, copy.Tables["Cliente"].Rows[0].RowState);
                Assert.Equal(1, copy.Tables["Cliente"].Rows[0]["CODCLIENTE", DataRowVersion.Original]);
            }
        }

        [Fact]
        public void IISClientCallsEachOperationWithAndWithoutAuth()
        {
            using (TestServer server = new TestServer())
            using (wsDataServer proxy = new wsDataServer()) {
                // Non-Auth operations authenticate with proxy.Credentials; the *Auth variants take
                // user and password as arguments instead.
                proxy.Url = server.Address + "/VALRELINBusinessConnect/wsDataServer.asmx";
                proxy.Credentials = new NetworkCredential(User, Password);

                Assert.Equal(User, proxy.AutenticaAcesso());
                // AutenticaAcessoAuth returns the name it logged in with, here a different user
                // from the proxy's credentials.
                Assert.Equal("supervisor", proxy.AutenticaAcessoAuth("supervisor", "supervisor"));
                Assert.Contains("Usuário ou senha inválidos", Assert.ThrowsAny<Exception>(() => proxy.AutenticaAcessoAuth(User, "errada")).Message);
                Assert.Equal(proxy.GetSchema("CadClienteData", ""), proxy.GetSchemaAuth("CadClienteData", "", User, Password));
                Assert.Contains("Ana Souza", proxy.ReadView("CadClienteData", "CODCLIENTE = 1", ""));
                Assert.Contains("Carla Lima", proxy.ReadRecord("CadClienteData", "2", ""));
                // An unknown data server name is reported through DataClient with "DataServer não
                // encontrado".
                Assert.Contains("DataServer não encontrado", Assert.ThrowsAny<Exception>(() => Data(server, "NadaData").ReadSchema()).Message);
                // SaveRecord takes the record as XML and returns its key, and the read that
                // follows shows the new name persisted.
                Assert.Equal("1", proxy.SaveRecord("CadClienteData", "<CadClienteData><Cliente><CODCLIENTE>1</CODCLIENTE><NOME>Ana S.</NOME></Cliente></CadClienteData>", ""));
                Assert.Contains("Ana S.", proxy.ReadRecordAuth("CadClienteData", "1", "", User, Password));
            }
        }

        [Fact]
        public void GetDataTableFindsTheTableBehindASource()
        {
            DataSet dataSet = new DataSet();
            DataTable master = dataSet.Tables.Add("Cliente");
            DataTable child = dataSet.Tables.Add("Contato");
            // The relation is named ClienteContato and links an ID column on each table, which
            // lets the child source below bind through it.
            dataSet.Relations.Add("ClienteContato", master.Columns.Add("ID"), child.Columns.Add("ID"));
            System.Windows.Forms.BindingSource masterSource = new System.Windows.Forms.BindingSource(dataSet, "Cliente");
            System.Windows.Forms.BindingSource childSource = new System.Windows.Forms.BindingSource(masterSource, "ClienteContato");

            // A BindingSource resolves to the table it lists; the child source goes through the
            // relation to the child table.
            Assert.Same(master, TalreNo.DataUtils.GetDataTable(masterSource, null));
            Assert.Same(child, TalreNo.DataUtils.GetDataTable(childSource, null));
            // A "table.member" path may name either the relation or the child table itself; an
            // unknown member gives null.
            Assert.Same(child, TalreNo.DataUtils.GetDataTable(dataSet, "Cliente.ClienteContato"));
            Assert.Same(child, TalreNo.DataUtils.GetDataTable(dataSet, "Cliente.Contato"));
            Assert.Null(TalreNo.DataUtils.GetDataTable(dataSet, "Cliente.Endereco"));
            Assert.Same(master, TalreNo.DataUtils.GetDataTable(dataSet, "Cliente"));
            // A DataTable passed directly is returned whatever member is given, while a DataSet
            // with a null member gives null.
            Assert.Same(child, TalreNo.DataUtils.GetDataTable(child, "Cliente"));
            Assert.Null(TalreNo.DataUtils.GetDataTable(dataSet, null));
        }
    }
}
