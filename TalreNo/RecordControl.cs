/*
 * Loads one record through DataClient into a DataSet and binds its first table to
 * bindingSourceMaster. On Load it builds a label and an editor for each column, plus a grid tab
 * for each child relation. Edits flow back into the DataSet through the bindings. SaveRecord sends
 * the DataSet to the service and keeps the key it returns, so a later refresh reads the saved row.
 * Leaving the data tab writes the DataSet out as XML, and leaving the XML tab loads the text back
 * in, so both views stay in step. DataSet stays null until the first ReadRecord, which Load
 * performs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrasaRex.Client;
using RM.Lib;


namespace TalreNo
{
    public partial class RecordControl : UserControl
    {

        private readonly DataClient DataClient;
        private readonly CheckBox IncludeSchema;
        private readonly CheckBox IncludeExtendedProps;
        /// <summary>
        /// Key of the record shown; replaced on every read and by the key a successful save
        /// returns.
        /// </summary>
        private object[] PrimaryKey;
        /// <summary>
        /// Null until ReadRecord runs; Tables[0] is treated as the master record, and its child
        /// relations feed the detail grids.
        /// </summary>
        private DataSet DataSet = null;


        /// <summary>
        /// Keeps references to the checkboxes rather than their values, so their state is read at
        /// each save or XML export.
        /// </summary>
        public RecordControl(CheckBox includeSchema, CheckBox includeExtendedProps, DataClient dataClient, params object[] pk)
        {

            IncludeSchema = includeSchema;
            IncludeExtendedProps = includeExtendedProps;
            DataClient = dataClient;
            PrimaryKey = pk;

            InitializeComponent();

        }


        /// <summary>
        /// Returns false, after showing the service's message, when the record cannot be read; the
        /// record shown stays. Binding is suspended while the source is swapped, and the finally
        /// block resumes it even when the read fails.
        /// </summary>
        private bool ReadRecord(params object[] pk)
        {

            bindingSourceMaster.SuspendBinding();

            try {

                string messageError;

                DataSet dataSet = DataClient.ReadRecord(pk, out messageError);

                if (!string.IsNullOrEmpty(messageError)) {
                    MessageBox.Show(messageError, "Erro");
                    return false;
                }

                DataSet = dataSet;
                PrimaryKey = pk;

                bindingSourceMaster.DataSource = DataSet;
                // Binding to the first table by name makes each column name a valid binding path
                // for the editors built in Load.
                bindingSourceMaster.DataMember = DataSet.Tables[0].TableName;

                return true;

            }
            finally {
                bindingSourceMaster.ResumeBinding();
                // Under Mono the editors keep the old values when the data source changes.
                bindingSourceMaster.ResetBindings(false);
            }

        }

        /// <summary>
        /// Returns false when nothing has been read yet or the service returns no key. The second
        /// flag is passed negated, the same way as in the XML export.
        /// </summary>
        private bool SaveRecord()
        {


            if (DataSet != null) {

                string[] pk = DataClient.SaveRecord(DataSet, IncludeSchema.Checked, !IncludeExtendedProps.Checked);

                if (pk == null || pk.Length == 0)
                    return false;

                // The key comes back as strings and is stored as strings, e.g. a returned {"17"}
                // becomes PrimaryKey {"17"}.
                PrimaryKey = new object[pk.Length];

                for (int i = 0; i < pk.Length; i++)
                    PrimaryKey[i] = pk[i];

                return true;

            }
            else {

                return false;
            }

        }

        /// <summary>
        /// Builds one null per primary key column of the current master table, e.g. a two-column
        /// key gives {null, null}. It re-reads with that key and, when that read succeeds, AddNew
        /// appends a blank row for editing. It needs a DataSet from an earlier read.
        /// </summary>
        private void NewRecord()
        {

            List<object> pk = new List<object>();

            foreach (DataColumn dc in DataSet.Tables[0].PrimaryKey )
                pk.Add(null);


            if (!this.ReadRecord(pk.ToArray()))
                return;


            bindingSourceMaster.AddNew();

            // The new row is not stored yet; Save enables the button again.
            buttonDeleteRecord.Enabled = false;

        }

        private void RecordControl_Load(object sender, EventArgs e)
        {

            //load record
            if (ReadRecord(PrimaryKey)) {

                // Drops the designer's single 100% row so that every generated row sizes to its
                // content.
                panelRecord.RowStyles.Clear();

                DataTable dt = DataSet.Tables[0];
                Control ctrl;

                int row = 0;

                foreach (DataColumn dc in dt.Columns) {

                    panelRecord.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                    Label label = new Label();
                    label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                    label.AutoSize = true;
                    label.TextAlign = ContentAlignment.MiddleRight;
                    label.Text = (!string.IsNullOrEmpty(dc.Caption) ? dc.Caption : dc.ColumnName) + ":";

                    // Columns that reject DBNull get bold labels.
                    if (!dc.AllowDBNull)
                        label.Font = new Font(label.Font, FontStyle.Bold);

                    panelRecord.Controls.Add(label, 0, row);


                    // DateTime columns get a masked box: the date digits are required and the time
                    // digits are optional.
                    if (dc.DataType == typeof(DateTime)) {

                        MaskedTextBox mtb = new MaskedTextBox();
                        mtb.Mask = "00/00/0000 99:99:99";
                        // "G" writes the date and time in full, as the mask expects (Mono's default
                        // text drops the seconds, and the time at midnight, and then fails to parse).
                        mtb.DataBindings.Add("Text", bindingSourceMaster, dc.ColumnName, true, DataSourceUpdateMode.OnValidation, null, "G");

                        ctrl = mtb;

                    }
                    else {


                        // The "$ControlType" extended property picks the editor; "List" and
                        // "Check" give a combo box, compared case-sensitively, and anything else
                        // gives a text box.
                        string controlType = Convert.ToString(dc.ExtendedProperties["$ControlType"]);

                        if (string.Compare(controlType, "List") == 0 || string.Compare(controlType, "Check") == 0) {

                            List<ListItem> items = new List<ListItem>();


                            if (string.Compare(controlType, "List") == 0) {

                                //list items
                                string[] listItems = Convert.ToString(dc.ExtendedProperties["$ListItems"]).Split(';');
                                // Names and values are parallel semicolon lists, and extra entries
                                // are dropped, e.g. "A;B;C" with "1;2" gives two items. Values are
                                // converted to the column type so SelectedValue matches the stored
                                // value.
                                string[] listValues = Convert.ToString(dc.ExtendedProperties["$ListValues"]).Split(';');

                                for (int i = 0; i < listItems.Length && i < listValues.Length; i++)
                                    items.Add(new ListItem(Utils.ConvertToType(listValues[i], dc.DataType), listItems[i]));

                            }
                            else {

                                //check items
                                items.Add(new ListItem(Utils.ConvertToType(dc.ExtendedProperties["$ValueChecked"], dc.DataType), "Sim"));
                                // Check columns become a two-item combo whose values come from the
                                // checked and unchecked extended properties.
                                items.Add(new ListItem(Utils.ConvertToType(dc.ExtendedProperties["$ValueUnChecked"], dc.DataType), "Não"));

                            }


                            ComboBox cmb = new ComboBox();
                            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                            cmb.DataSource = items;
                            cmb.ValueMember = "Key";
                            cmb.DisplayMember = "Text";
                            // Binding SelectedValue writes the chosen item's Key into the column.
                            cmb.DataBindings.Add("SelectedValue", bindingSourceMaster, dc.ColumnName);

                            ctrl = cmb;

                        }
                        else {

                            TextBox tb = new TextBox();
                            tb.DataBindings.Add("Text", bindingSourceMaster, dc.ColumnName);
                            ctrl = tb;

                        }

                    }


                    ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // The label goes in column 0 and the editor in column 1 of the same row, and
                    // only then is the row advanced.
                    panelRecord.Controls.Add(ctrl, 1, row++);

                }

                panelRecord.AutoSize = true;
                // Under Mono a combo's list binds after its SelectedValue binding has read the row:
                // read the values again now that every editor is bound.
                bindingSourceMaster.ResetBindings(false);


                //load childs
                if (dt.ChildRelations.Count > 0) {

                    // The detail panel starts collapsed in the designer and opens only when child
                    // relations exist.
                    splitContainer.Panel2Collapsed = false;

                    foreach (DataRelation rel in dt.ChildRelations) {

                        BindingSource bs = new BindingSource();
                        bs.DataSource = bindingSourceMaster;
                        // Chaining to the master source by relation name shows only the children
                        // of the current master row.
                        bs.DataMember = rel.RelationName;


                        DataGridView dgv = new DataGridView();
                        dgv.DataSource = bs;
                        dgv.Dock = DockStyle.Fill;

                        TabPage page = new TabPage(rel.ChildTable.TableName);
                        page.Controls.Add(dgv);

                        tabControlDetail.TabPages.Add(page);

                    }

                }

            }

        }
        
        private void buttonNewRecord_Click(object sender, EventArgs e)
        {

            NewRecord();
        }

        private void buttonDeleteRecord_Click(object sender, EventArgs e)
        {

            if (DataSet != null && DataSet.Tables[0].Rows.Count > 0) {

                // Marks the row deleted; saving sends the deletion, and on success the form moves
                // to a blank new record.
                DataSet.Tables[0].Rows[0].Delete();

                if (SaveRecord())
                    NewRecord();
            }

        }

        private void buttonSaveRecord_Click(object sender, EventArgs e)
        {

            // Commits whichever tab is active: control values are pushed into the DataSet, or the
            // XML text is loaded into it.
            if (tabControlRecord.SelectedTab == tabPageRecordData) {

                this.ValidateChildren();
                bindingSourceMaster.EndEdit();
            }
            else if (tabControlRecord.SelectedTab == tabPageRecordXML) {

                Utils.LoadDataSet(DataSet, textBoxViewXML.Text);

            }

            SaveRecord();

            // Re-enabled whatever SaveRecord returned.
            buttonDeleteRecord.Enabled = true;
        }

        private void buttonRefreshRecord_Click(object sender, EventArgs e)
        {

            // Edits are committed before the re-read, which replaces the DataSet, so changes not
            // saved are lost.
            this.ValidateChildren();
            bindingSourceMaster.EndEdit();

            ReadRecord(PrimaryKey);

        }

        private void tabControlRecord_Deselecting(object sender, TabControlCancelEventArgs e)
        {


            // Deselecting fires for the tab being left.
            if (e.TabPage == tabPageRecordData) {

                this.ValidateChildren();
                bindingSourceMaster.EndEdit();

                textBoxViewXML.Text = Utils.GetDataSetXML(DataSet, IncludeSchema.Checked, !IncludeExtendedProps.Checked);

            }
            else if (e.TabPage == tabPageRecordXML) {

                Utils.LoadDataSet(DataSet, textBoxViewXML.Text);
            }

        }

        private void splitContainer_Resize  (object sender, EventArgs e)
        {

            // Keeps 70% of the height for the fields, e.g. a height of 400 gives a splitter
            // distance of 280.
            splitContainer.SplitterDistance = (int)(splitContainer.Height * 0.7);

        }
        
        /// <summary>
        /// Serializes and deserializes the DataSet, then compares the DiffGram XML of the original
        /// and the copy; any difference shows a message.
        /// </summary>
        private void buttonTestSerialization_Click(object sender, EventArgs e)
        {

            byte[] dataset = AdoNetHelper.SerializeDataSet(DataSet);
            DataSet ds = AdoNetHelper.DeserializeDataSet(dataset);

            string xmlactual = GetDataSetXML(DataSet);
            string xmlserialize = GetDataSetXML(ds);

            if (string.Compare(xmlactual, xmlserialize) != 0)
                MessageBox.Show("erro!");


        }

        private string GetDataSetXML(DataSet dataSet)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream()) {

                // DiffGram includes row states and original values, so pending changes are part of
                // the comparison.
                dataSet.WriteXml(stream, XmlWriteMode.DiffGram);
                stream.Position = 0;

                using (System.IO.StreamReader reader = new System.IO.StreamReader(stream)) {
                    return reader.ReadToEnd();
                }

            }

        }
    }

    /// <summary>
    /// Key/text pair used as a combo item: Key is the stored value and Text is what is shown.
    /// </summary>
    public class ListItem
    {

        private object key;
        public object Key {
            get { return key; }
            set { key = value; }
        }

        private string text;
        public string Text {
            get { return text; }
            set { text = value; }
        }

        public ListItem(object key, string text)
        {

            this.Key = key;
            this.Text = text;

        }

    }

}
