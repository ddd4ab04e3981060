/*
 * Drives a web service test harness through DataClient. On load it fills the context grid with
 * default properties, fills both name combos from RMSBrokerFile.GetServerNames, then applies saved
 * app settings over them. Loading a data server reads its schema into SchemaDataSet, which then
 * feeds the filter grid's column list, the XSD text, the filter expression and the primary keys
 * used to open record tabs. The process tab reads job history through the "RMSJobData" data server
 * and opens a property grid per double-clicked row. Each web call builds a fresh DataClient from
 * the current address, credentials and context grid, and each successful load writes the settings
 * back to the executable's config file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Configuration;
using System.Reflection;
using System.IO;
using BrasaRex.Client;

namespace TalreNo {
	public partial class FormWSTest : Form {
		
		/// <summary>
		/// Static, so it is shared by every instance of the form and filled once per process by the
		/// Context getter.
		/// </summary>
		private static Dictionary<string, string> _context = null;

		private const string Config_Version = "WS-Version";
		/// <summary>
		/// appSettings keys that LoadConfiguration reads and SaveConfiguration writes for the
		/// matching form fields.
		/// </summary>
		private const string Config_Server = "WS-Server";
		private const string Config_UserName = "WS-UserName";
		private const string Config_Password = "WS-Password";
		private const string Config_DataServerName = "WS-DataServerName";
		private const string Config_ProcessName = "WS-ProcessName";

		/// <summary>
		/// Schema of the loaded data server. It is null until a load returns a non-empty schema,
		/// and it is disposed and reset on every press of the load button. CreateViewFilter and
		/// GetRowPrimaryKey read its first table.
		/// </summary>
		private System.Data.DataSet SchemaDataSet = null;

		public FormWSTest() {
			InitializeComponent();

			// Sends unhandled exceptions from UI-thread event handlers, such as a failing
			// ReadView, to a message box instead of the default error dialog.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
		}

		void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			MessageBox.Show(e.Exception.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Only CodUsuario, CodColigada and CodSistema get values here. The other keys start empty,
		/// so GetContextString leaves them out until a value is typed in the grid.
		/// </summary>
		private static Dictionary<string, string> Context {
			get {
				if (_context == null) {
					_context = new Dictionary<string, string>();
					_context.Add("CodUsuario", "mestre");
					_context.Add("CodColigada", "1");
					_context.Add("CodSistema", "G");
					_context.Add("DataSistema", "");
					_context.Add("CodUsuarioServico", "");
					_context.Add("CodFilial", "");
					_context.Add("IdPrj", "");
					_context.Add("CodTipoCurso", "");
					_context.Add("CodUnidadeBib", "");
					_context.Add("CodLocPrt", "");
					_context.Add("EduTipoUsr", "");
					_context.Add("RhTipoUsr", "");
					_context.Add("ChapaFuncionario", "");
					_context.Add("CodigoExterno", "");
					_context.Add("ExercicioFiscal", "");
				}
				return _context;
			}
		}

		/// <summary>
		/// Joins the context grid into "Name=Value" pairs separated by ";", skipping rows whose
		/// value cell is empty. With only the three defaulted rows filled, in that order, the
		/// result is "CodUsuario=mestre;CodColigada=1;CodSistema=G".
		/// </summary>
		private string GetContextString() {
			StringBuilder sb = new StringBuilder();
			string value;
			foreach (DataGridViewRow row in gridContext.Rows) {
				value = Convert.ToString(row.Cells[1].Value);
				if (!string.IsNullOrEmpty(value)) {
					// The separator goes only between pairs, so the string never starts or ends
					// with ";".
					if (sb.Length > 0) { sb.Append(";"); }
					sb.Append(Convert.ToString(row.Cells[0].Value));
					sb.Append("=");
					sb.Append(value);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Adds one grid row per context entry without clearing first. It is called once, from the
		/// Load handler, so the rows are not duplicated.
		/// </summary>
		private void LoadContextGrid() {
			foreach(KeyValuePair<string, string> pair in Context) {
				gridContext.Rows.Add(pair.Key, pair.Value);
			}
		}

		/// <summary>
		/// The same name list feeds both combos. EndUpdate sits in finally so redrawing always
		/// resumes even if AddRange throws; an exception from GetServerNames happens before the
		/// combos are touched.
		/// </summary>
		private void LoadServerList() {
			string[] list = RMSBrokerFile.GetServerNames();
			comboBoxDataServer.BeginUpdate();
			comboBoxProcess.BeginUpdate();
			try {
				comboBoxDataServer.Items.Clear();
				comboBoxDataServer.Items.AddRange(list);
				comboBoxProcess.Items.Clear();
				comboBoxProcess.Items.AddRange(list);
			}
			finally {
				comboBoxDataServer.EndUpdate();
				comboBoxProcess.EndUpdate();
			}
		}

		/// <summary>
		/// Empty or missing settings keep the designer defaults. Any exception, such as an
		/// unreadable config file, is swallowed and leaves the fields as they were.
		/// </summary>
		private void LoadConfiguration() {
			try {
				Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
				
				string server = GetConfigValue(config, Config_Server);
				if (!string.IsNullOrEmpty(server)) { textBoxServerAddress.Text = server; }

				string userName = GetConfigValue(config, Config_UserName);
				if (!string.IsNullOrEmpty(userName)) { textBoxUserName.Text = userName; }

				string password = GetConfigValue(config, Config_Password);
				if (!string.IsNullOrEmpty(password)) { textBoxPassword.Text = password; }

				string serverName = GetConfigValue(config, Config_DataServerName);
				if (!string.IsNullOrEmpty(serverName)) { comboBoxDataServer.Text = serverName; }

				string processName = GetConfigValue(config, Config_ProcessName);
				if (!string.IsNullOrEmpty(processName)) { comboBoxProcess.Text = processName; }

			} catch {} // ignore errors
		}

		/// <summary>
		/// Returns null for a missing key, so callers treat missing and empty values alike through
		/// IsNullOrEmpty.
		/// </summary>
		private string GetConfigValue(Configuration config, string key) {
			if (config.AppSettings.Settings[key] != null) {
				return config.AppSettings.Settings[key].Value;
			} else {
				return null;
			}
		}

		/// <summary>
		/// The password is stored only while "Salvar senha" is checked; otherwise any stored
		/// password is removed. It runs only after a data server or process load succeeds.
		/// </summary>
		private void SaveConfiguration() {
			try {
				Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
				SaveConfigValue(config, Config_Server, textBoxServerAddress.Text);
				SaveConfigValue(config, Config_UserName, textBoxUserName.Text);
				if (checkBoxSavePassword.Checked) {
					SaveConfigValue(config, Config_Password, textBoxPassword.Text);
				} else {
					if (config.AppSettings.Settings[Config_Password] != null) {
						config.AppSettings.Settings.Remove(Config_Password);
					}
				}
				SaveConfigValue(config, Config_DataServerName, comboBoxDataServer.Text);
				SaveConfigValue(config, Config_ProcessName, comboBoxProcess.Text);
				config.Save(ConfigurationSaveMode.Modified);
			} catch {} // ignore errors
		}

		/// <summary>
		/// The Settings indexer returns null for an absent key, so the key is added first with an
		/// empty value and then assigned.
		/// </summary>
		private void SaveConfigValue(Configuration config, string key, string value) {
			if (config.AppSettings.Settings[key] == null) {
				config.AppSettings.Settings.Add(key, "");
			}
			config.AppSettings.Settings[key].Value= value;
		}

		/// <summary>
		/// Captures the current text fields and context string at call time, so edits to the
		/// address, credentials or context grid apply to the next call without reloading.
		/// </summary>
		private DataClient CreateDataClient(string dataServerName) {
			return new DataClient(textBoxServerAddress.Text, dataServerName, GetContextString(), textBoxUserName.Text, textBoxPassword.Text);
		}

		/// <summary>
		/// Order matters: the combos must hold the server list before LoadConfiguration sets their
		/// saved text.
		/// </summary>
		private void FormWSTest_Load(object sender, EventArgs e) {
			LoadContextGrid();
			LoadServerList();
			LoadConfiguration();
		}

		/// <summary>
		/// The button's own text is the state: "Carregar" loads and "Alterar" unlocks. Either way,
		/// each press first clears the data grid, filter rows, filter column choices, schema and
		/// record tabs.
		/// </summary>
		private void buttonLoadDataServer_Click(object sender, EventArgs e) {
			gridView.DataSource = null;
			gridFilter.Rows.Clear();
			columnFilterColumnName.Items.Clear();
			
			if (SchemaDataSet != null) {
				SchemaDataSet.Dispose();
				SchemaDataSet = null;
			}

			// Record tabs are the ones whose Tag holds the grid row set by
			// gridView_CellDoubleClick; the Dados, XML and XSD tabs have no Tag and stay. The loop
			// runs backwards so RemoveAt does not shift tabs not yet visited.
			for (int i = tabControlView.TabCount - 1; i >= 0; i--) {
				if (tabControlView.TabPages[i].Tag != null) {
					tabControlView.TabPages.RemoveAt(i);
				}
			}

			buttonReadView.Enabled = false;
			gridFilter.ReadOnly = true;

			// "Alterar" state: unlock the selection and return to "Carregar" without calling the
			// service.
			if (string.Compare(buttonLoadDataServer.Text, "Alterar") == 0) {
				buttonSelectDataServer.Enabled = true;
				comboBoxDataServer.Enabled = true;
				textBoxViewXSD.Clear();
				buttonLoadDataServer.Text = "Carregar";
			}
			else {
				// All four fields are required. If any is empty, the press only performs the reset
				// above and shows nothing.
				if (!string.IsNullOrEmpty(textBoxServerAddress.Text) &&
						!string.IsNullOrEmpty(comboBoxDataServer.Text) &&
						!string.IsNullOrEmpty(textBoxUserName.Text) &&
						!string.IsNullOrEmpty(textBoxPassword.Text)) {

					DataClient wsClient = CreateDataClient(comboBoxDataServer.Text);
					string schemaXML;

					// On failure the message is shown and the form stays in the reset, unlocked
					// "Carregar" state.
					try {
						schemaXML = wsClient.ReadSchema();
					}
					catch(Exception ex) {
						MessageBox.Show(ex.Message);
						return;
					}


					// An empty schema clears the XSD text and leaves the form unlocked, with
					// reading still disabled.
					if (string.IsNullOrEmpty(schemaXML)) {
						textBoxViewXSD.Clear();
					} else {
						SchemaDataSet = Utils.LoadDataSet(schemaXML);

						// The filter column list and XSD text are filled only when the first table
						// has columns, but the selection is locked below either way.
						if (SchemaDataSet.Tables.Count > 0 && SchemaDataSet.Tables[0].Columns.Count > 0) {
							#region Fill Column Name in Filter Grid
							foreach (DataColumn column in SchemaDataSet.Tables[0].Columns) {
								columnFilterColumnName.Items.Add(column.ColumnName);
							}
							#endregion

							#region Fill Schema XSD TextBox
							StringBuilder sb = new StringBuilder();
							using (StringWriter sw = new StringWriter(sb)) {
								// Works on a clone so stripping extended properties changes only
								// the XSD shown. SchemaDataSet keeps its "$Origin" properties,
								// which CreateViewFilter reads.
								using (DataSet ds = SchemaDataSet.Clone()) {
									if (!checkBoxIncludeExtendedProps.Checked) {
										ds.ExtendedProperties.Clear();
										foreach (DataTable table in ds.Tables) {
											table.ExtendedProperties.Clear();
											foreach(DataColumn column in table.Columns) {
												column.ExtendedProperties.Clear();
											}
										}
									}

									ds.WriteXmlSchema(sw);
									sw.Flush();
								}
							}
							textBoxViewXSD.Text = sb.ToString();
							#endregion
						}

						// Locks the chosen server, enables reading and filter editing, switches
						// the button to "Alterar" and saves the settings.
						comboBoxDataServer.Enabled = false;
						buttonSelectDataServer.Enabled = false;
						buttonReadView.Enabled = true;
						gridFilter.ReadOnly = false;
						buttonLoadDataServer.Text = "Alterar";

						SaveConfiguration();
					}
				}
			}
		}

		private void buttonReadView_Click(object sender, EventArgs e) {
			// Commits the cell still being edited (the grid uses EditOnEnter) so its value reaches
			// CreateViewFilter.
			gridFilter.EndEdit();

			string viewFilter = CreateViewFilter();

			// A filter is required, so an empty filter grid never reaches the service.
			if (string.IsNullOrEmpty(viewFilter)) {
				MessageBox.Show("O filtro deve ser informado!");
			} else {
				DataClient wsClient = CreateDataClient(comboBoxDataServer.Text);
				string xmlData = null; 
				// ReadView returns the raw XML through xmlData, and that XML is shown either way.
				// The grid is bound only when the XML is non-empty and at least one table came
				// back.
				DataSet viewData = wsClient.ReadView(viewFilter, ref xmlData);

				if (string.IsNullOrEmpty(xmlData) || viewData.Tables.Count == 0) {
					gridView.DataSource = null;
					textBoxViewXML.Text = xmlData;
				} else {
					gridView.DataSource = viewData.Tables[0];
					gridView.AutoResizeColumns();
					textBoxViewXML.Text = xmlData;
				}
			}
		}

		/// <summary>
		/// Builds one parenthesised term per filter row that has a column name, joined with " AND
		/// ". For example, a string column NOME with LIKE and O'Hara, plus an int column ID with a
		/// blank operator and 5, gives "(NOME LIKE 'O''Hara') AND (ID = 5)".
		/// </summary>
		private string CreateViewFilter() {
			StringBuilder sb = new StringBuilder();
			string colName, colOp, colValue;
			DataColumn column;
			string colOrigin;

			foreach (DataGridViewRow row in gridFilter.Rows) {
				colName = Convert.ToString(row.Cells[0].Value);
				if (!string.IsNullOrEmpty(colName)) {
					// The column combo offers only the names of the schema's first table, so the
					// lookup is by name in that table.
					column = SchemaDataSet.Tables[0].Columns[colName];
					
					colOrigin = Convert.ToString(column.ExtendedProperties["$Origin"]);
					// An "$Origin" extended property replaces the displayed column name in the
					// expression.
					if (!string.IsNullOrEmpty(colOrigin)) { colName = colOrigin; }

					colOp = Convert.ToString(row.Cells[1].Value);
					// A blank operator defaults to "=".
					if (string.IsNullOrEmpty(colOp)) { colOp = "="; }
					
					colValue = Convert.ToString(row.Cells[2].Value);

					if (sb.Length > 0) { sb.Append(" AND "); }
					sb.Append("(");
					sb.Append(colName);
					// An empty value turns the term into a null test: "=" becomes IS NULL and any
					// other operator becomes IS NOT NULL, and no value is appended. For example,
					// DATA with "<>" and no value gives "(DATA IS NOT NULL )".
					if (string.IsNullOrEmpty(colValue)) {
						if (colOp == "=") { colOp = "IS NULL"; } else { colOp = "IS NOT NULL"; }
					}
					sb.Append(' ');
					sb.Append(colOp);
					sb.Append(' ');
					if (string.Compare(colOp, "IS NULL", true) != 0 && string.Compare(colOp, "IS NOT NULL", true) != 0) {
						Type type = column.DataType;
						// Values of object, string and DateTime columns are wrapped in single
						// quotes with inner quotes doubled; values of other types are appended as
						// typed.
						bool useString = (type == typeof(object)) || (type == typeof(string)) || (type == typeof(DateTime));
						if (useString) { sb.Append("'"); }
						sb.Append(useString ? colValue.Replace("'", "''") : colValue);
						if (useString) { sb.Append("'"); }
					}
					sb.Append(")");
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Reads the grid row cells named after the schema table's primary-key columns, in key
		/// order. This relies on gridView's columns carrying the bound table's column names. It
		/// returns null when no schema is loaded and an empty array when the table has no primary
		/// key.
		/// </summary>
		private object[] GetRowPrimaryKey(DataGridViewRow row) {
			DataTable table = (SchemaDataSet != null ? SchemaDataSet.Tables[0] : null);
			if (table != null) {
				object[] keys = new object[table.PrimaryKey.Length];
				for (int i = 0; i < keys.Length; i++) {
					string colname = table.PrimaryKey[i].ColumnName;
					keys[i] = row.Cells[colname].Value;
				}
				return keys;
			} else {
				return null;
			}
		}

		private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			// RowIndex is -1 for the header row, so only data rows open a record.
			if (e.RowIndex >= 0) {
				DataGridViewRow row = gridView.Rows[e.RowIndex];
				
				object[] keys = GetRowPrimaryKey(row);

				// The tab name is the key values joined with "; ". For keys {1, "A"} it is "1; A",
				// so double-clicking the same record again finds and reuses its tab.
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < keys.Length; i++) {
					if (i > 0) { sb.Append("; "); }
					sb.Append(keys[i]);
				}

				TabPage tab = tabControlView.TabPages[sb.ToString()];
				if (tab == null) {
					// Each record tab gets its own client bound to the current data server, plus
					// the two option checkboxes and the key values.
					RecordControl control = new RecordControl(checkBoxIncludeSchema, checkBoxIncludeExtendedProps, CreateDataClient(comboBoxDataServer.Text), keys);
					control.Dock = DockStyle.Fill;
					tab = new TabPage(sb.ToString());
					tab.Name = sb.ToString();
					tab.Controls.Add(control);
					// A non-null Tag marks this as a record tab for the close button and for the
					// reset in buttonLoadDataServer_Click.
					tab.Tag = row;
					tabControlView.TabPages.Add(tab);
				}
				// Selecting the tab raises SelectedIndexChanged, which shows the close button for
				// record tabs.
				tabControlView.SelectedTab = tab;
			}
		}

		/// <summary>
		/// Moves the selection to the previous tab before removing the current one. Closing index 3
		/// selects 2, then removes 3.
		/// </summary>
		private void buttonCloseRecord_Click(object sender, EventArgs e) {
			int tabIndex = tabControlView.SelectedIndex;
			tabControlView.SelectedIndex = tabIndex - 1;
			tabControlView.TabPages.RemoveAt(tabIndex);
		}

		private void tabControlView_SelectedIndexChanged(object sender, EventArgs e) {
			// The close button shows only while a record tab, one with a Tag, is selected.
			buttonCloseRecord.Visible = (tabControlView.SelectedTab != null && tabControlView.SelectedTab.Tag != null);
		}

		private void buttonSelectDataServer_Click(object sender, EventArgs e) {
			string serverName;
			// Looks up entries of type 'A' whose SubType contains V and reads their
			// DataServerName. An empty result leaves the combo text unchanged.
			serverName = FindServer("Type = 'A' And SubType Like '%V%'", "DataServerName");
			if (!string.IsNullOrEmpty(serverName)) {
				comboBoxDataServer.Text = serverName;
			}
		}

		/// <summary>
		/// Loads the library assembly and drives it only through reflection: it sets the session
		/// context to system "G" and company 1, loads the broker parameters, creates the lookup
		/// action, runs ExecuteLookup(actionFilter, false) to get an id, creates the action for
		/// that id and returns its propertyName value. A missing type, member or id gives null
		/// without a message.
		/// </summary>
		private string FindServer(string actionFilter, string propertyName) {
			try {
				#region Load Assembly

				Assembly libAssemb = Utils.LoadAssembly("RM.Lib.dll");
				if (libAssemb == null) {
					MessageBox.Show("Não foi possível carregar o arquivo RM.Lib.dll.", "Erro");
				} else {
					
					#region Set Session Context (If Exists)

					Type RMSSession = libAssemb.GetType("RM.Lib.Client.RMSSession");
					if (RMSSession != null) {
						PropertyInfo prop = RMSSession.GetProperty("Context");
						object RMSContext = prop.GetValue(null, null);
						if (RMSContext != null) {
							RMSContext.GetType().GetProperty("CodSistema").SetValue(RMSContext, "G", null);
							RMSContext.GetType().GetProperty("CodColigada").SetValue(RMSContext, 1, null);
						}
					}
					#endregion

					#region Execute Action Broker

					Type brokerType = libAssemb.GetType("RM.Lib.RMSBroker");
					if (brokerType != null) {
						PropertyInfo propParams = brokerType.GetProperty("Params");
						if (propParams!= null) {
							object RMSBrokerParams = propParams.GetValue(null, null);
							if (RMSBrokerParams != null) {
								MethodInfo method = RMSBrokerParams.GetType().GetMethod("LoadConfig");
								if (method != null) {
									method.Invoke(RMSBrokerParams, null);
								}
							}
						}

						MethodInfo createAction = brokerType.GetMethod("CreateAction");
						if (createAction != null) {
							object brokerAction = createAction.Invoke(null, new object[] { "RMSActionExecutionAction" });
							if (brokerAction != null) {
								MethodInfo executeLookup = brokerAction.GetType().GetMethod("ExecuteLookup", new Type[] { typeof(string), typeof(bool) });
								if (executeLookup != null) {
									string id = Convert.ToString(executeLookup.Invoke(brokerAction, new object[] { actionFilter, false }));
									if (!string.IsNullOrEmpty(id)) {
										object actionInfo = createAction.Invoke(null, new object[] { id });
										if (actionInfo != null) {
											PropertyInfo property = actionInfo.GetType().GetProperty(propertyName);
											if (property != null) {
												return Convert.ToString(property.GetValue(actionInfo, null));
											}
										}
									}
								}
							}
						}

					}
					#endregion
				}
				#endregion
			}
			catch (Exception ex) {
				// Invoke wraps exceptions thrown by the target in TargetInvocationException.
				// Unwrapping it shows the underlying message instead of the wrapper's.
				if (ex is TargetInvocationException) {
					ex = ((TargetInvocationException)ex).InnerException;
				}
				MessageBox.Show(ex.Message, "Erro conectar com o servidor da Linha RM.");
			}
			return null;
		}

		private void GenerateProcessList() {
			DataTable dataProc = new DataTable("ProcessData");
			dataProc.Columns.Add("ActionName", typeof(string));
			dataProc.Columns.Add("ProcessName", typeof(string));
			dataProc.Columns.Add("Caption", typeof(string));

			try {
				#region Load Assembly

				Assembly libAssemb = Assembly.LoadFrom("RM.Lib.dll");
				if (libAssemb == null) {
					MessageBox.Show("Não foi possível carregar o arquivo RM.Lib.dll.", "Erro");
					return;
				} else {
					#region Set Session Context (If Exists)

					Type RMSSession = libAssemb.GetType("RM.Lib.Client.RMSSession");
					if (RMSSession != null) {
						PropertyInfo prop = RMSSession.GetProperty("Context");
						object RMSContext = prop.GetValue(null, null);
						if (RMSContext != null) {
							RMSContext.GetType().GetProperty("CodSistema").SetValue(RMSContext, "G", null);
							RMSContext.GetType().GetProperty("CodColigada").SetValue(RMSContext, 1, null);
						}
					}
					#endregion

					#region Execute Action Broker

					Type brokerType = libAssemb.GetType("RM.Lib.RMSBroker");
					if (brokerType != null) {
						PropertyInfo propParams = brokerType.GetProperty("Params");
						if (propParams != null) {
							object RMSBrokerParams = propParams.GetValue(null, null);
							if (RMSBrokerParams != null) {
								MethodInfo method = RMSBrokerParams.GetType().GetMethod("LoadConfig");
								if (method != null) {
									method.Invoke(RMSBrokerParams, null);
								}
							}
						}

						MethodInfo createAction = brokerType.GetMethod("CreateAction");
						if (createAction != null) {
							DataSet ds = RMSBrokerFile.LoadBrokerData();
							if (ds != null && ds.Tables.Count > 0) {
								DataRow[] rows = ds.Tables[0].Select("Type = 'A' And SubType Like '%P%'");
								foreach(DataRow r in rows) {
									string id = Convert.ToString(r["Id"]);
									string serverName = null;
									string caption = null;

									#region Get Server and Caption Using Reflection


									try {
										object actionInfo = createAction.Invoke(null, new object[] { id });
										PropertyInfo serverInfo = actionInfo.GetType().GetProperty("ServerName");
										if (serverInfo != null) {
											serverName = Convert.ToString(serverInfo.GetValue(actionInfo, null));
										}
										PropertyInfo captionInfo = actionInfo.GetType().GetProperty("Caption");
										if (captionInfo != null) {
											caption = Convert.ToString(captionInfo.GetValue(actionInfo, null));
										}
									}
									catch { }
									#endregion

									if (!string.IsNullOrEmpty(serverName)) {
										dataProc.Rows.Add(id, serverName, caption);
									}
								}
								if (dataProc.Rows.Count > 0) {
									dataProc.AcceptChanges();
									dataProc.WriteXml(Path.ChangeExtension(Application.ExecutablePath, ".Process.xml"));
								}
							}
						}
					}
					#endregion
				}
				#endregion
			}
			catch (Exception ex) {
				if (ex is TargetInvocationException) {
					ex = ((TargetInvocationException)ex).InnerException;
				}
				MessageBox.Show(ex.Message, "Erro conectar com o servidor da Linha RM.");
			}
		}

		private void buttonSelectProcess_Click(object sender, EventArgs e) {
			string processName;
			// Same lookup as for data servers, but for SubType containing P, reading the
			// ServerName property.
			processName = FindServer("Type = 'A' And SubType Like '%P%'", "ServerName");
			if (!string.IsNullOrEmpty(processName)) {
				comboBoxProcess.Text = processName;
			}
		}

		/// <summary>
		/// Same toggle as the data server button. Parameter tabs, which carry a Tag, are removed
		/// first, working backwards.
		/// </summary>
		private void buttonLoadProcess_Click(object sender, EventArgs e) {
			for (int i = tabControlProcess.TabCount - 1; i >= 0; i--) {
				if (tabControlProcess.TabPages[i].Tag != null) {
					tabControlProcess.TabPages.RemoveAt(i);
				}
			}

			if (string.Compare(buttonLoadProcess.Text, "Alterar") == 0) {
				buttonSelectProcess.Enabled = true;
				comboBoxProcess.Enabled = true;
				gridProcessHistory.DataSource = null;
				buttonLoadProcess.Text = "Carregar";
			}
			else {
				if (!string.IsNullOrEmpty(textBoxServerAddress.Text) &&
						!string.IsNullOrEmpty(comboBoxProcess.Text) &&
						!string.IsNullOrEmpty(textBoxUserName.Text) &&
						!string.IsNullOrEmpty(textBoxPassword.Text)) {

					DataClient wsClient = CreateDataClient("RMSJobData");
					string xmlData = null;
					// The process name is quoted with its quotes doubled, so O'X becomes
					// "CLASSEPROCESSO = 'O''X'".
					DataSet procData = wsClient.ReadView(string.Format("CLASSEPROCESSO = '{0}'", comboBoxProcess.Text.Replace("'", "''")), ref xmlData);

					// The selection is locked and settings saved only when at least one table came
					// back; otherwise the form stays in "Carregar".
					if (procData.Tables.Count > 0) {
						gridProcessHistory.DataSource = procData.Tables[0];
						comboBoxProcess.Enabled = false;
						buttonSelectProcess.Enabled = false;
						buttonLoadProcess.Text = "Alterar";
						SaveConfiguration();
					}
				}
			}
		}

		/// <summary>
		/// ClasseParametros holds "TypeName,LibraryName", split at the first comma, so
		/// "A.B,Lib.dll" gives type "A.B" from "Lib.dll". Without ValorParametros bytes a new
		/// default instance is returned; otherwise the bytes are turned back into that type. It
		/// returns null when there is no class text or the type is not found.
		/// </summary>
		private object LoadParamsProc(DataRow row) {
			string strParams = (row.Table.Columns.Contains("ClasseParametros") ? Convert.ToString(row["ClasseParametros"]) : "");
			if (!string.IsNullOrEmpty(strParams)) {
				byte[] paramBytes = (row.Table.Columns.Contains("ValorParametros") && row["ValorParametros"] != DBNull.Value ? (byte[])row["ValorParametros"] : null);
				int pos = strParams.IndexOf(',');
				string typeName = strParams.Substring(0, pos);
				string libName = strParams.Substring(pos + 1);

				Assembly assemb = Utils.LoadAssembly(libName);
				Type procParamsType = assemb.GetType(typeName);

				if (paramBytes == null && procParamsType != null) {
					return Activator.CreateInstance(procParamsType);
				} else {
					if (procParamsType != null) {
						return Utils.BytesToObject(paramBytes, procParamsType);
					}
				}
			}
			return null;
		}

		private void gridProcessHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0) {
				DataGridViewRow gridRow = gridProcessHistory.Rows[e.RowIndex];
				DataRowView row = (DataRowView)gridRow.DataBoundItem;

				// Unlike gridView, the keys come from the bound DataTable's PrimaryKey through
				// DataBoundItem, not from cells found by column name.
				object[] keys = Array.ConvertAll(row.Row.Table.PrimaryKey, column => row.Row[column]);

				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < keys.Length; i++) {
					if (i > 0) { sb.Append("; "); }
					sb.Append(keys[i]);
				}

				// A tab named after the joined keys is created only once; if it already exists it
				// is left as is and not selected.
				TabPage tab = tabControlProcess.TabPages[sb.ToString()];
				if (tab == null) {
					object procParams = LoadParamsProc(row.Row);
					PropertyGrid propGrid = new PropertyGrid();
					propGrid.Dock = DockStyle.Fill;
					propGrid.SelectedObject = procParams;
					tab = new TabPage(sb.ToString());
					// The Tag holds the parameter object, so the next press of the process load
					// button removes this tab. A null object leaves the property grid empty.
					tab.Tag = procParams;
					tab.Controls.Add(propGrid);
					tab.Name = sb.ToString();
					tabControlProcess.TabPages.Add(tab);
				}
			}
		}
	}
}
