/*
 * UI tests that drive FormWSTest through the Ui helper, each inside Ui.Run and against its own
 * TestServer. Open shows the form on its second main tab. LoadProcess types a process name and
 * clicks the load button, returning the history grid. OpenRun double-clicks a job's row and reads
 * the parameters object from the PropertyGrid on the tab that opens. The tests check the lookup
 * buttons, including when RM.Lib.dll can't be loaded, the load/change toggle, and which parameters
 * each run tab shows.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BrasaRex.Client;
using RM.Lib;
using TalreNo;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The "..." lookups through RM.Lib and the Processos tab, on TalreNo's own window.</summary>
    public class ProcessTests
    {
        private static FormWSTest Open(TestServer server)
        {
            FormWSTest form = FormTests.Open(server);
            // DoEvents lets the form process the tab change before the test touches controls on
            // that tab.
            Ui.Get<TabControl>(form, "tabControlMain").SelectedIndex = 1;
            Application.DoEvents();
            return form;
        }

        private static DataGridView LoadProcess(FormWSTest form, string name)
        {
            Ui.Get<ComboBox>(form, "comboBoxProcess").Text = name;
            Ui.Get<Button>(form, "buttonLoadProcess").PerformClick();
            return Ui.Get<DataGridView>(form, "gridProcessHistory");
        }

        private static object OpenRun(FormWSTest form, DataGridView history, string id)
        {
            // Rows.Find searches the history table's primary key with the id as an int, and
            // IndexOf turns the found row into the row index the event args need.
            int row = ((DataTable)history.DataSource).Rows.IndexOf(((DataTable)history.DataSource).Rows.Find(int.Parse(id)));
            Ui.Call(form, "gridProcessHistory_CellDoubleClick", history, new DataGridViewCellEventArgs(0, row));
            // The string indexer of TabPages finds a tab by its Name, so the opened tab must be
            // named after the job id, with the PropertyGrid as its first control.
            TabPage tab = Ui.Get<TabControl>(form, "tabControlProcess").TabPages[id];
            return ((PropertyGrid)tab.Controls[0]).SelectedObject;
        }

        [Fact]
        public void LookupsFillTheComboBoxesThroughRMLib()
        {
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    Ui.Get<TabControl>(form, "tabControlMain").SelectedIndex = 0;
                    Application.DoEvents();
                    ComboBox dataServer = Ui.Get<ComboBox>(form, "comboBoxDataServer");
                    dataServer.Text = "RMSJobData"; // as typed by the user, the caret at the end
                    dataServer.SelectionStart = dataServer.Text.Length;
                    // The lookup is expected to replace the typed name with CadClienteData and to
                    // leave RM.Lib's session context on coligada 1.
                    Ui.Get<Button>(form, "buttonSelectDataServer").PerformClick();
                    Assert.Equal("CadClienteData", dataServer.Text);
                    Assert.Equal(1, RM.Lib.Client.RMSSession.Context.CodColigada);

                    Ui.Get<TabControl>(form, "tabControlMain").SelectedIndex = 1;
                    Application.DoEvents();
                    ComboBox process = Ui.Get<ComboBox>(form, "comboBoxProcess");
                    process.Text = "CadExportaClienteProc";
                    Ui.Get<Button>(form, "buttonSelectProcess").PerformClick();
                    Assert.Equal("CadAtualizaClienteProc", process.Text);

                    Ui.Get<TabControl>(form, "tabControlMain").SelectedIndex = 0;
                    Application.DoEvents();
                    string library = Ui.ProgramFolder + "RM.Lib.dll";
                    // Renaming the library makes the lookup fail. Ui.Messages collects the one
                    // expected message box, which Ui.Run would otherwise report as unexpected, and
                    // the finally block puts the file back even if the assertion fails.
                    File.Move(library, library + ".off");
                    try {
                        Assert.Equal(new[] { "Não foi possível carregar o arquivo RM.Lib.dll." }, Ui.Messages(() => Ui.Get<Button>(form, "buttonSelectDataServer").PerformClick()));
                    }
                    finally {
                        File.Move(library + ".off", library);
                    }
                }
            });
        }

        [Fact]
        public void LoadProcessListsItsRuns()
        {
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    DataGridView history = LoadProcess(form, "CadAtualizaClienteProc");
                    // Once loaded, the combo box locks and the button turns to "Alterar"; clicking
                    // it again unlocks the choice, and CadExportaClienteProc has no runs in fresh
                    // data.
                    Assert.Equal(new object[] { 1, 2 }, Array.ConvertAll(((DataTable)history.DataSource).Select(), row => row["IDJOB"]));
                    Assert.False(Ui.Get<ComboBox>(form, "comboBoxProcess").Enabled);
                    Assert.Equal("Alterar", Ui.Get<Button>(form, "buttonLoadProcess").Text);

                    Ui.Get<Button>(form, "buttonLoadProcess").PerformClick();
                    Assert.True(Ui.Get<ComboBox>(form, "comboBoxProcess").Enabled);
                    Assert.Empty(((DataTable)LoadProcess(form, "CadExportaClienteProc").DataSource).Rows);
                }
            });
        }

        [Fact]
        public void RunTabShowsTheParametersThatWereSent()
        {
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    // This run is executed before the history loads, so its row is there to open,
                    // with CodColigada 2 and its own description.
                    string id = new ProcessClient(server.Address, "CadAtualizaClienteProc", "mestre", "PASSWORD_PLACEHOLDER")
                        .Execute("<RMSProcessParams><CodColigada>2</CodColigada><Descricao>Teste</Descricao></RMSProcessParams>");
                    // Another data server loaded on the DataServer tab does not name the run's tab.
                    Ui.Get<ComboBox>(form, "comboBoxDataServer").Text = "CadClienteData";
                    // The private click handler is called directly through reflection instead of
                    // clicking a button.
                    Ui.Call(form, "buttonLoadDataServer_Click", null, EventArgs.Empty);
                    DataGridView history = LoadProcess(form, "CadAtualizaClienteProc");

                    RMSProcessParams sent = Assert.IsType<RMSProcessParams>(OpenRun(form, history, id));
                    Assert.Equal("Teste", sent.Descricao);
                    Assert.Equal(2, sent.CodColigada);
                    // Runs 1 and 2 come from the server's data, and run 2 has no description.
                    Assert.Equal("Atualização mensal", ((RMSProcessParams)OpenRun(form, history, "1")).Descricao);
                    Assert.Null(((RMSProcessParams)OpenRun(form, history, "2")).Descricao);
                }
            });
        }
    }
}
