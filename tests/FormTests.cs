/*
 * Drives the FormWSTest window through its own controls, private fields and handlers against a
 * TestServer, and checks both what the window shows and what the server holds afterwards. Open
 * sets the shared DataClient client, shows the form and points it at the server, so it comes
 * before any load or read. OnRecord loads the CadClienteData data server, filters by CODCLIENTE
 * and opens row 0 into a record tab before handing that tab to the test. ServerRecord reads back
 * through a separate DataClient, so saves and deletes are checked on the server's side and not in
 * the form's copy. Each test creates and disposes its own TestServer and form.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BrasaRex.Client;
using BrasaRex.IIS;
using TalreNo;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>TalreNo's own window, driven as a user would, against the stand-in server.</summary>
    public class FormTests
    {
        internal static FormWSTest Open(TestServer server)
        {
            // BrasaRexClient is set through the type, not an instance, so it stays in force for
            // every later test in the same process.
            DataClient.BrasaRexClient = new BrasaRexClientIIS();
            FormWSTest form = new FormWSTest();
            form.Show();
            Application.DoEvents();
            // Set only after Show, because showing the form fills this box from the saved
            // WS-Server setting (see StartFillsContextServersAndSavedSettings); setting it earlier
            // would be overwritten.
            Ui.Get<TextBox>(form, "textBoxServerAddress").Text = server.Address;
            return form;
        }

        /// <summary>
        /// The name is typed into the combo box's text instead of choosing an item, so the tests
        /// can pass names the form does not list, such as NadaData or the empty string.
        /// </summary>
        private static void LoadDataServer(FormWSTest form, string name)
        {
            Ui.Get<ComboBox>(form, "comboBoxDataServer").Text = name;
            // The same button loads and, once loaded, unlocks the choice again (its text turns
            // from Carregar to Alterar), so two calls with no unlock in between would click
            // Alterar the second time.
            Ui.Get<Button>(form, "buttonLoadDataServer").PerformClick();
        }

        /// <summary>
        /// Clears the filter grid first, so every call filters on exactly one condition; callers
        /// cast the returned grid's DataSource to DataTable.
        /// </summary>
        private static DataGridView ReadView(FormWSTest form, string column, string op, string value)
        {
            DataGridView filter = Ui.Get<DataGridView>(form, "gridFilter");
            filter.Rows.Clear();
            filter.Rows.Add(column, op, value);
            filter.RefreshEdit(); // the open cell editor shows the value, as if chosen there
            Ui.Get<ToolStripButton>(form, "buttonReadView").PerformClick();
            return Ui.Get<DataGridView>(form, "gridView");
        }

        private static RecordControl OpenRecord(FormWSTest form, int row)
        {
            // Column 0 and the given row index pick the row whose record is opened.
            Ui.Call(form, "gridView_CellDoubleClick", Ui.Get<DataGridView>(form, "gridView"), new DataGridViewCellEventArgs(0, row));
            Application.DoEvents();
            // The record just opened is expected to be the selected tab of tabControlView, with
            // the RecordControl as that tab's first control.
            return (RecordControl)Ui.Get<TabControl>(form, "tabControlView").SelectedTab.Controls[0];
        }

        /// <summary>Runs the test on the record tab of the client with that key.</summary>
        private static void OnRecord(int key, Action<TestServer, FormWSTest, RecordControl> test, bool includeSchema = false)
        {
            // The key is matched with '=', so row 0 of the result is the record with that key; a
            // key the data server lacks leaves no row to open.
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    // Set before the load; only XmlTabShowsTheRecordAndLoadsAndSavesItsEdits
                    // passes true, and it then finds xs:schema in the record's XML.
                    Ui.Get<CheckBox>(form, "checkBoxIncludeSchema").Checked = includeSchema;
                    LoadDataServer(form, "CadClienteData");
                    ReadView(form, "CODCLIENTE", "=", key.ToString());
                    test(server, form, OpenRecord(form, 0));
                }
            });
        }

        /// <summary>
        /// Column 1 of panelRecord holds the editors and column 0 their labels; in these tests row
        /// 1 is NOME's editor, 2 DATACADASTRO's, 3 TIPO's and 4 ATIVO's, as the saved values show.
        /// </summary>
        private static Control Editor(RecordControl record, int row)
        {
            return Ui.Get<TableLayoutPanel>(record, "panelRecord").GetControlFromPosition(1, row);
        }

        private static void Click(object owner, string button)
        {
            // GetField with NonPublic and Instance finds only private fields declared on owner's
            // own type, not on its base classes; a missing name gives null and a
            // NullReferenceException, and a field that is neither Button nor ToolStripButton fails
            // the cast.
            object item = owner.GetType().GetField(button, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
            if (item is Button)
                ((Button)item).PerformClick();
            else
                ((ToolStripButton)item).PerformClick();
            // Lets the messages queued by the click run before the caller asserts on their effect.
            Application.DoEvents();
        }

        private static DataRow ServerRecord(TestServer server, object key)
        {
            string error;
            // A new DataClient logged in as mestre, independent of the form; the server's
            // ReadRecord answers an unknown key with an empty table, which becomes null here.
            DataTable table = new DataClient(server.Address, "CadClienteData", "", "mestre", "PASSWORD_PLACEHOLDER").ReadRecord(new[] { key }, out error).Tables[0];
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        [Fact]
        public void StartFillsContextServersAndSavedSettings()
        {
            Ui.Run(() => {
                // Written to the test executable's own config file before any form exists, so the
                // form reads them when shown; they stay in that file for the later tests.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                config.AppSettings.Settings.Add("WS-Server", "http://localhost:9999");
                config.AppSettings.Settings.Add("WS-ProcessName", "CadExportaClienteProc");
                config.Save(ConfigurationSaveMode.Modified);

                using (FormWSTest form = new FormWSTest()) {
                    form.Show();
                    DataGridView context = Ui.Get<DataGridView>(form, "gridContext");
                    Assert.Equal(15, context.Rows.Count);
                    Assert.Equal(new object[] { "CodColigada", "1" }, new[] { context.Rows[1].Cells[0].Value, context.Rows[1].Cells[1].Value });
                    // Both combo boxes are expected to hold the same four names, data servers and
                    // processes together.
                    object[] servers = { "CadClienteData", "RMSJobData", "CadAtualizaClienteProc", "CadExportaClienteProc" };
                    // Cast is the Extensions method below, which copies the IList into an object
                    // array so Assert.Equal compares the items in order.
                    Assert.Equal(servers, Ui.Get<ComboBox>(form, "comboBoxDataServer").Items.Cast());
                    Assert.Equal(servers, Ui.Get<ComboBox>(form, "comboBoxProcess").Items.Cast());
                    Assert.Equal("http://localhost:9999", Ui.Get<TextBox>(form, "textBoxServerAddress").Text);
                    Assert.Equal("CadExportaClienteProc", Ui.Get<ComboBox>(form, "comboBoxProcess").Text);
                }
            });
        }

        [Fact]
        public void LoadDataServerReadsTheSchemaAndSavesTheSettings()
        {
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    DataGridView filter = Ui.Get<DataGridView>(form, "gridFilter");
                    // Until a data server is loaded, the filter's column cell is read-only;
                    // loading makes all three cells editable.
                    Assert.True(filter.Rows[0].Cells[0].ReadOnly);
                    LoadDataServer(form, "CadClienteData");
                    Assert.False(filter.Rows[0].Cells[0].ReadOnly || filter.Rows[0].Cells[1].ReadOnly || filter.Rows[0].Cells[2].ReadOnly);
                    Assert.Equal(new object[] { "CODCLIENTE", "NOME", "DATACADASTRO", "TIPO", "ATIVO" }, Ui.Get<DataGridViewComboBoxColumn>(form, "columnFilterColumnName").Items.Cast());
                    string xsd = Ui.Get<TextBox>(form, "textBoxViewXSD").Text;
                    Assert.Contains("name=\"NOME\"", xsd);
                    // Extended properties (msprop attributes) appear only once
                    // checkBoxIncludeExtendedProps is set, as the reload below checks.
                    Assert.DoesNotContain("msprop", xsd);
                    Assert.False(Ui.Get<ComboBox>(form, "comboBoxDataServer").Enabled);
                    Assert.False(Ui.Get<Button>(form, "buttonSelectDataServer").Enabled);
                    Assert.Equal("Alterar", Ui.Get<Button>(form, "buttonLoadDataServer").Text);
                    // A second window reads the settings the load saved: the address and data
                    // server come back, but the password does not, since checkBoxSavePassword is
                    // still unchecked here.
                    using (FormWSTest next = new FormWSTest()) {
                        next.Show();
                        Assert.Equal(server.Address, Ui.Get<TextBox>(next, "textBoxServerAddress").Text);
                        Assert.Equal("CadClienteData", Ui.Get<ComboBox>(next, "comboBoxDataServer").Text);
                        Assert.Equal("PASSWORD_PLACEHOLDER", Ui.Get<TextBox>(next, "textBoxPassword").Text); // the designer's, not a saved one
                    }

                    // This click unlocks the choice; the load further down needs the button to
                    // read Carregar again.
                    Click(form, "buttonLoadDataServer");
                    Assert.True(Ui.Get<ComboBox>(form, "comboBoxDataServer").Enabled);
                    Assert.Equal("Carregar", Ui.Get<Button>(form, "buttonLoadDataServer").Text);

                    Ui.Get<CheckBox>(form, "checkBoxIncludeExtendedProps").Checked = true;
                    Ui.Get<CheckBox>(form, "checkBoxSavePassword").Checked = true;
                    Ui.Get<TextBox>(form, "textBoxUserName").Text = "supervisor";
                    Ui.Get<TextBox>(form, "textBoxPassword").Text = "supervisor";
                    // Reloading with password saving on writes the typed password into the
                    // WS-Password setting.
                    Click(form, "buttonLoadDataServer");
                    Assert.Contains("msprop:_x0024_ControlType=\"List\"", Ui.Get<TextBox>(form, "textBoxViewXSD").Text);
                    Assert.Equal("supervisor", ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings["WS-Password"].Value);
                }
            });
        }

        [Fact]
        public void LoadDataServerShowsTheServersMessageOrDoesNothingWithAnEmptyField()
        {
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    Ui.Get<TextBox>(form, "textBoxPassword").Text = "errada";
                    // The server's CheckUser throws for a wrong password, and its message reaches
                    // the user word for word through the SOAP faultstring.
                    Assert.Equal(new[] { "Usuário ou senha inválidos." }, Ui.Messages(() => LoadDataServer(form, "CadClienteData")));
                    Ui.Get<TextBox>(form, "textBoxPassword").Text = "PASSWORD_PLACEHOLDER";
                    // An unknown name gets the server's DataServer message with the name appended.
                    Assert.Equal(new[] { "DataServer não encontrado: NadaData" }, Ui.Messages(() => LoadDataServer(form, "NadaData")));
                    // With an empty name no message is shown and, as the next assertion checks,
                    // the form stays unloaded.
                    Assert.Empty(Ui.Messages(() => LoadDataServer(form, "")));
                    Assert.Equal("Carregar", Ui.Get<Button>(form, "buttonLoadDataServer").Text);
                }
            });
        }

        [Fact]
        public void ReadViewShowsTheFilteredRows()
        {
            Ui.Run(() => {
                using (TestServer server = new TestServer())
                using (FormWSTest form = Open(server)) {
                    LoadDataServer(form, "CadClienteData");
                    // Reading with no filter value is refused with a message the server never
                    // sends, so the form stops it before any call.
                    Assert.Equal(new[] { "O filtro deve ser informado!" }, Ui.Messages(() => Click(form, "buttonReadView")));

                    // The server evaluates its filter with DataTable.Select, where LIKE with a
                    // trailing % matches names beginning with B; exactly one row is expected.
                    DataGridView view = ReadView(form, "NOME", "LIKE", "B%");
                    Assert.Equal("Bruno Alves", Assert.Single(((DataTable)view.DataSource).Select())["NOME"]);
                    Assert.Contains("<NOME>Bruno Alves</NOME>", Ui.Get<TextBox>(form, "textBoxViewXML").Text);
                }
            });
        }

        [Fact]
        public void RecordTabShowsAnEditorPerColumnAndTheChildren()
        {
            OnRecord(2, (server, form, record) => {
                TabControl tabs = Ui.Get<TabControl>(form, "tabControlView");
                // The record tab is titled with the record's key.
                Assert.Equal("2", tabs.SelectedTab.Text);

                TableLayoutPanel panel = Ui.Get<TableLayoutPanel>(record, "panelRecord");
                // Row 1's label (NOME, which the save test shows to be required) is bold, and row
                // 2's is not.
                Assert.True(panel.GetControlFromPosition(0, 1).Font.Bold);
                Assert.False(panel.GetControlFromPosition(0, 2).Font.Bold);
                Assert.Equal("Comércio Lima Ltda", Assert.IsType<TextBox>(Editor(record, 1)).Text);
                // The date editor is a masked box whose text has day, month, year and a time with
                // seconds, the same layout the new-record test types.
                Assert.Equal("01/07/2021 00:00:00", Assert.IsType<MaskedTextBox>(Editor(record, 2)).Text);
                // TIPO shows its display text while the stored value is a code ("J" in the save
                // test), and ATIVO's combo box carries 1 as its selected value.
                Assert.Equal("Jurídica", Assert.IsType<ComboBox>(Editor(record, 3)).Text);
                Assert.Equal(1, ((ComboBox)Editor(record, 4)).SelectedValue);
                TabPage children = (TabPage)Assert.Single(Ui.Get<TabControl>(record, "tabControlDetail").TabPages.Cast());
                Assert.Equal("Contato", children.Text);
                // A single detail tab, Contato, whose grid shows 2 child rows for this record.
                Assert.Equal(2, ((BindingSource)((DataGridView)children.Controls[0]).DataSource).Count);

                Click(form, "buttonCloseRecord");
                Assert.Equal(3, tabs.TabCount);
            });
        }

        [Fact]
        public void SaveSendsTheEditsAndRefreshReadsThemBack()
        {
            OnRecord(2, (server, form, record) => {
                Editor(record, 1).Text = "Lima S.A.";
                ((ComboBox)Editor(record, 4)).SelectedIndex = 1;
                Click(record, "buttonSaveRecord");
                Assert.Equal("Lima S.A.", ServerRecord(server, 2)["NOME"]);
                Assert.Equal(0, ServerRecord(server, 2)["ATIVO"]);
                Assert.Equal("J", ServerRecord(server, 2)["TIPO"]);

                Editor(record, 1).Text = "não salvo";
                // Refresh drops the unsaved edit and shows the name last saved on the server.
                Click(record, "buttonRefreshRecord");
                Assert.Equal("Lima S.A.", Editor(record, 1).Text);
                Assert.Equal("Não", Editor(record, 4).Text);

                Editor(record, 1).Text = "";
                // The exception names the caption 'Nome', worded as the server's SaveRecord words
                // a required column left empty, and the stored name stays as saved before.
                Assert.Contains("'Nome'", Assert.ThrowsAny<Exception>(() => Click(record, "buttonSaveRecord")).Message);
                Assert.Equal("Lima S.A.", ServerRecord(server, 2)["NOME"]);
            });
        }

        [Fact]
        public void NewRecordGetsTheServersKey()
        {
            OnRecord(1, (server, form, record) => {
                // The new record leaves CODCLIENTE for the server: SaveRecord gives an added
                // master row with an empty or non-positive key the highest existing key plus one,
                // so with keys up to 3 the record gets 4.
                Click(record, "buttonNewRecord");
                Assert.Equal("", Editor(record, 1).Text);
                Editor(record, 1).Text = "Cliente novo";
                // Typed in the same layout the masked box shows; the server then holds it down to
                // the second.
                Editor(record, 2).Text = "05/06/2024 10:11:12";
                Click(record, "buttonSaveRecord");

                // The key returned by the save comes back as the string "4", which the control
                // keeps as its PrimaryKey.
                Assert.Equal(new object[] { "4" }, Ui.Get<object[]>(record, "PrimaryKey"));
                Assert.Equal(new DateTime(2024, 6, 5, 10, 11, 12), ServerRecord(server, 4)["DATACADASTRO"]);
                // A filter of > 0 reads every row, and the new row is then found by key 4 in the
                // view's table.
                DataTable view = (DataTable)ReadView(form, "CODCLIENTE", ">", "0").DataSource;
                Assert.Equal("Cliente novo", view.Rows.Find(4)["NOME"]);
            });
        }

        [Fact]
        public void DeleteRemovesTheRecordAndStartsANewOne()
        {
            OnRecord(3, (server, form, record) => {
                // Deleting key 3 leaves two rows with positive keys on the server, and the record
                // tab moves on to a new, empty record.
                Click(record, "buttonDeleteRecord");

                Assert.Null(ServerRecord(server, 3));
                Assert.Equal(2, ((DataTable)ReadView(form, "CODCLIENTE", ">", "0").DataSource).Rows.Count);
                // The fresh record has never been saved, so delete is expected to be disabled.
                Assert.Equal("", Editor(record, 1).Text);
                Assert.False(Ui.Get<ToolStripButton>(record, "buttonDeleteRecord").Enabled);
            });
        }

        [Fact]
        public void XmlTabShowsTheRecordAndLoadsAndSavesItsEdits()
        {
            OnRecord(1, (server, form, record) => {
                TabControl tabs = Ui.Get<TabControl>(record, "tabControlRecord");
                TextBox xml = Ui.Get<TextBox>(record, "textBoxViewXML");

                // Index 1 of tabControlRecord is the XML view; with includeSchema true its text
                // carries the schema but no extended properties.
                tabs.SelectedIndex = 1;
                Assert.Contains("xs:schema", xml.Text);
                Assert.DoesNotContain("msprop", xml.Text);
                xml.Text = xml.Text.Replace("Ana Souza", "Ana XML");
                // Switching back to the editors loads the edited XML into them.
                tabs.SelectedIndex = 0;
                Assert.Equal("Ana XML", Editor(record, 1).Text);

                tabs.SelectedIndex = 1;
                xml.Text = xml.Text.Replace("Ana XML", "Ana Salva");
                // The save is made while the XML tab is selected, and the name from the XML text,
                // never switched back to the editors, is what the server stores.
                Click(record, "buttonSaveRecord");
                Assert.Equal("Ana Salva", ServerRecord(server, 1)["NOME"]);
            }, true);
        }

        [Fact]
        public void DataSetRoundTripThroughAdoNetHelperMatches()
        {
            OnRecord(2, (server, form, record) => {
                // Leaves one deleted child row and one edited master field pending together.
                Ui.Get<DataSet>(record, "DataSet").Tables["Contato"].Rows[0].Delete();
                Editor(record, 1).Text = "Pendente";
                // Runs validation on the editors before the click, as leaving the field would.
                record.ValidateChildren();

                // With these pending changes, buttonTestSerialization is expected to raise no
                // message.
                Assert.Empty(Ui.Messages(() => Click(record, "buttonTestSerialization")));
            });
        }
    }

    internal static class Extensions
    {
        /// <summary>
        /// Unrelated to LINQ's Cast&lt;T&gt;: it copies any non-generic IList, such as
        /// ComboBox.Items or TabPages, into an object array in list order; an empty list gives an
        /// empty array.
        /// </summary>
        public static object[] Cast(this System.Collections.IList list)
        {
            object[] items = new object[list.Count];
            list.CopyTo(items, 0);
            return items;
        }
    }
}
