namespace TalreNo
{
    partial class FormWSTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWSTest));
			this.panelSettings = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxServerAddress = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.gridContext = new System.Windows.Forms.DataGridView();
			this.columnContextName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnContextValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxDataServer = new System.Windows.Forms.ComboBox();
			this.buttonSelectDataServer = new System.Windows.Forms.Button();
			this.buttonLoadDataServer = new System.Windows.Forms.Button();
			this.checkBoxIncludeExtendedProps = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeSchema = new System.Windows.Forms.CheckBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageDataServer = new System.Windows.Forms.TabPage();
			this.splitContainerView = new System.Windows.Forms.SplitContainer();
			this.gridFilter = new System.Windows.Forms.DataGridView();
			this.columnFilterColumnName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnFilterOp = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnFilterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonCloseRecord = new System.Windows.Forms.Button();
			this.tabControlView = new System.Windows.Forms.TabControl();
			this.tabPageViewData = new System.Windows.Forms.TabPage();
			this.gridView = new System.Windows.Forms.DataGridView();
			this.tabPageViewXML = new System.Windows.Forms.TabPage();
			this.textBoxViewXML = new System.Windows.Forms.TextBox();
			this.tabPageViewXSD = new System.Windows.Forms.TabPage();
			this.textBoxViewXSD = new System.Windows.Forms.TextBox();
			this.toolStripView = new System.Windows.Forms.ToolStrip();
			this.buttonReadView = new System.Windows.Forms.ToolStripButton();
			this.tabPageProcess = new System.Windows.Forms.TabPage();
			this.tabControlProcess = new System.Windows.Forms.TabControl();
			this.tabPageProcessHistory = new System.Windows.Forms.TabPage();
			this.gridProcessHistory = new System.Windows.Forms.DataGridView();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxProcess = new System.Windows.Forms.ComboBox();
			this.buttonSelectProcess = new System.Windows.Forms.Button();
			this.buttonLoadProcess = new System.Windows.Forms.Button();
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.panelSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridContext)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tabPageDataServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerView)).BeginInit();
			this.splitContainerView.Panel1.SuspendLayout();
			this.splitContainerView.Panel2.SuspendLayout();
			this.splitContainerView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFilter)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControlView.SuspendLayout();
			this.tabPageViewData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.tabPageViewXML.SuspendLayout();
			this.tabPageViewXSD.SuspendLayout();
			this.toolStripView.SuspendLayout();
			this.tabPageProcess.SuspendLayout();
			this.tabControlProcess.SuspendLayout();
			this.tabPageProcessHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridProcessHistory)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSettings
			// 
			this.panelSettings.ColumnCount = 2;
			this.panelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelSettings.Controls.Add(this.label2, 0, 2);
			this.panelSettings.Controls.Add(this.label3, 1, 2);
			this.panelSettings.Controls.Add(this.textBoxUserName, 0, 3);
			this.panelSettings.Controls.Add(this.textBoxPassword, 1, 3);
			this.panelSettings.Controls.Add(this.label1, 0, 0);
			this.panelSettings.Controls.Add(this.textBoxServerAddress, 0, 1);
			this.panelSettings.Controls.Add(this.label5, 0, 6);
			this.panelSettings.Controls.Add(this.gridContext, 0, 7);
			this.panelSettings.Controls.Add(this.checkBoxSavePassword, 0, 4);
			this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSettings.Location = new System.Drawing.Point(3, 3);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.RowCount = 8;
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelSettings.Size = new System.Drawing.Size(225, 430);
			this.panelSettings.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Usuário:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(115, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Senha:";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUserName.Location = new System.Drawing.Point(3, 55);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(106, 20);
			this.textBoxUserName.TabIndex = 5;
			this.textBoxUserName.Text = "mestre";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPassword.Location = new System.Drawing.Point(115, 55);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(107, 20);
			this.textBoxPassword.TabIndex = 7;
			this.textBoxPassword.Text = "PASSWORD_PLACEHOLDER";
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.panelSettings.SetColumnSpan(this.label1, 2);
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Endereço do Servidor:";
			// 
			// textBoxServerAddress
			// 
			this.textBoxServerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelSettings.SetColumnSpan(this.textBoxServerAddress, 2);
			this.textBoxServerAddress.Location = new System.Drawing.Point(3, 16);
			this.textBoxServerAddress.Name = "textBoxServerAddress";
			this.textBoxServerAddress.Size = new System.Drawing.Size(219, 20);
			this.textBoxServerAddress.TabIndex = 3;
			this.textBoxServerAddress.Text = "http://localhost:8051";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 101);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "Contexto:";
			// 
			// gridContext
			// 
			this.gridContext.AllowUserToAddRows = false;
			this.gridContext.AllowUserToDeleteRows = false;
			this.gridContext.AllowUserToResizeColumns = false;
			this.gridContext.AllowUserToResizeRows = false;
			this.gridContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridContext.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridContext.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnContextName,
            this.columnContextValue});
			this.panelSettings.SetColumnSpan(this.gridContext, 2);
			this.gridContext.Location = new System.Drawing.Point(2, 116);
			this.gridContext.Margin = new System.Windows.Forms.Padding(2);
			this.gridContext.Name = "gridContext";
			this.gridContext.RowHeadersVisible = false;
			this.gridContext.Size = new System.Drawing.Size(221, 312);
			this.gridContext.TabIndex = 14;
			// 
			// columnContextName
			// 
			this.columnContextName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnContextName.HeaderText = "Propriedade";
			this.columnContextName.MinimumWidth = 100;
			this.columnContextName.Name = "columnContextName";
			this.columnContextName.ReadOnly = true;
			// 
			// columnContextValue
			// 
			this.columnContextValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnContextValue.HeaderText = "Valor";
			this.columnContextValue.Name = "columnContextValue";
			// 
			// checkBoxSavePassword
			// 
			this.checkBoxSavePassword.AutoSize = true;
			this.checkBoxSavePassword.Location = new System.Drawing.Point(3, 81);
			this.checkBoxSavePassword.Name = "checkBoxSavePassword";
			this.checkBoxSavePassword.Size = new System.Drawing.Size(88, 17);
			this.checkBoxSavePassword.TabIndex = 8;
			this.checkBoxSavePassword.Text = "Salvar senha";
			this.checkBoxSavePassword.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(27, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 28);
			this.label4.TabIndex = 9;
			this.label4.Text = "Nome do DataServer:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxDataServer
			// 
			this.comboBoxDataServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxDataServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxDataServer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxDataServer.FormattingEnabled = true;
			this.comboBoxDataServer.Location = new System.Drawing.Point(143, 3);
			this.comboBoxDataServer.Name = "comboBoxDataServer";
			this.comboBoxDataServer.Size = new System.Drawing.Size(160, 21);
			this.comboBoxDataServer.TabIndex = 10;
			// 
			// buttonSelectDataServer
			// 
			this.buttonSelectDataServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSelectDataServer.Location = new System.Drawing.Point(306, 2);
			this.buttonSelectDataServer.Margin = new System.Windows.Forms.Padding(0, 2, 1, 3);
			this.buttonSelectDataServer.Name = "buttonSelectDataServer";
			this.buttonSelectDataServer.Size = new System.Drawing.Size(24, 23);
			this.buttonSelectDataServer.TabIndex = 11;
			this.buttonSelectDataServer.Text = "...";
			this.buttonSelectDataServer.UseVisualStyleBackColor = true;
			this.buttonSelectDataServer.Click += new System.EventHandler(this.buttonSelectDataServer_Click);
			// 
			// buttonLoadDataServer
			// 
			this.buttonLoadDataServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLoadDataServer.Location = new System.Drawing.Point(333, 2);
			this.buttonLoadDataServer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.buttonLoadDataServer.Name = "buttonLoadDataServer";
			this.buttonLoadDataServer.Size = new System.Drawing.Size(96, 23);
			this.buttonLoadDataServer.TabIndex = 13;
			this.buttonLoadDataServer.Text = "Carregar";
			this.buttonLoadDataServer.UseVisualStyleBackColor = true;
			this.buttonLoadDataServer.Click += new System.EventHandler(this.buttonLoadDataServer_Click);
			// 
			// checkBoxIncludeExtendedProps
			// 
			this.checkBoxIncludeExtendedProps.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.checkBoxIncludeExtendedProps, 3);
			this.checkBoxIncludeExtendedProps.Location = new System.Drawing.Point(143, 31);
			this.checkBoxIncludeExtendedProps.Name = "checkBoxIncludeExtendedProps";
			this.checkBoxIncludeExtendedProps.Size = new System.Drawing.Size(172, 17);
			this.checkBoxIncludeExtendedProps.TabIndex = 12;
			this.checkBoxIncludeExtendedProps.Text = "Incluir propriedades extendidas";
			this.checkBoxIncludeExtendedProps.UseVisualStyleBackColor = true;
			// 
			// checkBoxIncludeSchema
			// 
			this.checkBoxIncludeSchema.AutoSize = true;
			this.checkBoxIncludeSchema.Location = new System.Drawing.Point(3, 31);
			this.checkBoxIncludeSchema.Name = "checkBoxIncludeSchema";
			this.checkBoxIncludeSchema.Size = new System.Drawing.Size(134, 17);
			this.checkBoxIncludeSchema.TabIndex = 11;
			this.checkBoxIncludeSchema.Text = "Incluir schema no XML";
			this.checkBoxIncludeSchema.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(239, 462);
			this.tabControl.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.panelSettings);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(231, 436);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Configurações";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageDataServer);
			this.tabControlMain.Controls.Add(this.tabPageProcess);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(239, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(445, 462);
			this.tabControlMain.TabIndex = 2;
			// 
			// tabPageDataServer
			// 
			this.tabPageDataServer.Controls.Add(this.splitContainerView);
			this.tabPageDataServer.Location = new System.Drawing.Point(4, 22);
			this.tabPageDataServer.Name = "tabPageDataServer";
			this.tabPageDataServer.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDataServer.Size = new System.Drawing.Size(437, 436);
			this.tabPageDataServer.TabIndex = 0;
			this.tabPageDataServer.Text = "DataServer";
			this.tabPageDataServer.UseVisualStyleBackColor = true;
			// 
			// splitContainerView
			// 
			this.splitContainerView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerView.Location = new System.Drawing.Point(3, 3);
			this.splitContainerView.Name = "splitContainerView";
			this.splitContainerView.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerView.Panel1
			// 
			this.splitContainerView.Panel1.Controls.Add(this.gridFilter);
			this.splitContainerView.Panel1.Controls.Add(this.tableLayoutPanel1);
			// 
			// splitContainerView.Panel2
			// 
			this.splitContainerView.Panel2.Controls.Add(this.buttonCloseRecord);
			this.splitContainerView.Panel2.Controls.Add(this.tabControlView);
			this.splitContainerView.Panel2.Controls.Add(this.toolStripView);
			this.splitContainerView.Size = new System.Drawing.Size(431, 430);
			this.splitContainerView.SplitterDistance = 140;
			this.splitContainerView.TabIndex = 0;
			// 
			// gridFilter
			// 
			this.gridFilter.AllowUserToResizeColumns = false;
			this.gridFilter.AllowUserToResizeRows = false;
			this.gridFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFilterColumnName,
            this.columnFilterOp,
            this.columnFilterValue});
			this.gridFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridFilter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridFilter.Location = new System.Drawing.Point(0, 51);
			this.gridFilter.Name = "gridFilter";
			this.gridFilter.ReadOnly = true;
			this.gridFilter.RowHeadersVisible = false;
			this.gridFilter.Size = new System.Drawing.Size(431, 89);
			this.gridFilter.TabIndex = 0;
			// 
			// columnFilterColumnName
			// 
			this.columnFilterColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnFilterColumnName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.columnFilterColumnName.HeaderText = "Campo";
			this.columnFilterColumnName.MinimumWidth = 150;
			this.columnFilterColumnName.Name = "columnFilterColumnName";
			this.columnFilterColumnName.Width = 150;
			// 
			// columnFilterOp
			// 
			this.columnFilterOp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.columnFilterOp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.columnFilterOp.HeaderText = "Operador";
			this.columnFilterOp.Items.AddRange(new object[] {
            "=",
            "LIKE",
            "NOT LIKE",
            "<>",
            ">",
            ">=",
            "<",
            "<="});
			this.columnFilterOp.Name = "columnFilterOp";
			// 
			// columnFilterValue
			// 
			this.columnFilterValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnFilterValue.HeaderText = "Valor";
			this.columnFilterValue.Name = "columnFilterValue";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxDataServer, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonSelectDataServer, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonLoadDataServer, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxIncludeSchema, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxIncludeExtendedProps, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(431, 51);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// buttonCloseRecord
			// 
			this.buttonCloseRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCloseRecord.Location = new System.Drawing.Point(410, 25);
			this.buttonCloseRecord.Name = "buttonCloseRecord";
			this.buttonCloseRecord.Size = new System.Drawing.Size(19, 19);
			this.buttonCloseRecord.TabIndex = 1;
			this.buttonCloseRecord.Text = "X";
			this.buttonCloseRecord.UseVisualStyleBackColor = true;
			this.buttonCloseRecord.Visible = false;
			this.buttonCloseRecord.Click += new System.EventHandler(this.buttonCloseRecord_Click);
			// 
			// tabControlView
			// 
			this.tabControlView.Controls.Add(this.tabPageViewData);
			this.tabControlView.Controls.Add(this.tabPageViewXML);
			this.tabControlView.Controls.Add(this.tabPageViewXSD);
			this.tabControlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlView.Location = new System.Drawing.Point(0, 25);
			this.tabControlView.Name = "tabControlView";
			this.tabControlView.SelectedIndex = 0;
			this.tabControlView.Size = new System.Drawing.Size(431, 261);
			this.tabControlView.TabIndex = 2;
			this.tabControlView.SelectedIndexChanged += new System.EventHandler(this.tabControlView_SelectedIndexChanged);
			// 
			// tabPageViewData
			// 
			this.tabPageViewData.Controls.Add(this.gridView);
			this.tabPageViewData.Location = new System.Drawing.Point(4, 22);
			this.tabPageViewData.Name = "tabPageViewData";
			this.tabPageViewData.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageViewData.Size = new System.Drawing.Size(423, 235);
			this.tabPageViewData.TabIndex = 0;
			this.tabPageViewData.Text = "Dados";
			this.tabPageViewData.UseVisualStyleBackColor = true;
			// 
			// gridView
			// 
			this.gridView.AllowUserToAddRows = false;
			this.gridView.AllowUserToDeleteRows = false;
			this.gridView.AllowUserToResizeRows = false;
			this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridView.Location = new System.Drawing.Point(3, 3);
			this.gridView.Name = "gridView";
			this.gridView.ReadOnly = true;
			this.gridView.RowHeadersWidth = 25;
			this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridView.Size = new System.Drawing.Size(417, 229);
			this.gridView.TabIndex = 0;
			this.gridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
			// 
			// tabPageViewXML
			// 
			this.tabPageViewXML.Controls.Add(this.textBoxViewXML);
			this.tabPageViewXML.Location = new System.Drawing.Point(4, 22);
			this.tabPageViewXML.Name = "tabPageViewXML";
			this.tabPageViewXML.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageViewXML.Size = new System.Drawing.Size(423, 235);
			this.tabPageViewXML.TabIndex = 1;
			this.tabPageViewXML.Text = "XML";
			this.tabPageViewXML.UseVisualStyleBackColor = true;
			// 
			// textBoxViewXML
			// 
			this.textBoxViewXML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxViewXML.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxViewXML.Location = new System.Drawing.Point(3, 3);
			this.textBoxViewXML.Multiline = true;
			this.textBoxViewXML.Name = "textBoxViewXML";
			this.textBoxViewXML.ReadOnly = true;
			this.textBoxViewXML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxViewXML.Size = new System.Drawing.Size(417, 229);
			this.textBoxViewXML.TabIndex = 0;
			// 
			// tabPageViewXSD
			// 
			this.tabPageViewXSD.Controls.Add(this.textBoxViewXSD);
			this.tabPageViewXSD.Location = new System.Drawing.Point(4, 22);
			this.tabPageViewXSD.Name = "tabPageViewXSD";
			this.tabPageViewXSD.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageViewXSD.Size = new System.Drawing.Size(423, 235);
			this.tabPageViewXSD.TabIndex = 2;
			this.tabPageViewXSD.Text = "XSD";
			this.tabPageViewXSD.UseVisualStyleBackColor = true;
			// 
			// textBoxViewXSD
			// 
			this.textBoxViewXSD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxViewXSD.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxViewXSD.Location = new System.Drawing.Point(3, 3);
			this.textBoxViewXSD.Multiline = true;
			this.textBoxViewXSD.Name = "textBoxViewXSD";
			this.textBoxViewXSD.ReadOnly = true;
			this.textBoxViewXSD.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxViewXSD.Size = new System.Drawing.Size(417, 229);
			this.textBoxViewXSD.TabIndex = 1;
			// 
			// toolStripView
			// 
			this.toolStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonReadView});
			this.toolStripView.Location = new System.Drawing.Point(0, 0);
			this.toolStripView.Name = "toolStripView";
			this.toolStripView.Size = new System.Drawing.Size(431, 25);
			this.toolStripView.TabIndex = 1;
			this.toolStripView.Text = "Visão";
			// 
			// buttonReadView
			// 
			this.buttonReadView.Enabled = false;
			this.buttonReadView.Image = ((System.Drawing.Image)(resources.GetObject("buttonReadView.Image")));
			this.buttonReadView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonReadView.Name = "buttonReadView";
			this.buttonReadView.Size = new System.Drawing.Size(73, 22);
			this.buttonReadView.Text = "Atualizar";
			this.buttonReadView.Click += new System.EventHandler(this.buttonReadView_Click);
			// 
			// tabPageProcess
			// 
			this.tabPageProcess.Controls.Add(this.tabControlProcess);
			this.tabPageProcess.Controls.Add(this.tableLayoutPanel2);
			this.tabPageProcess.Location = new System.Drawing.Point(4, 22);
			this.tabPageProcess.Name = "tabPageProcess";
			this.tabPageProcess.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageProcess.Size = new System.Drawing.Size(437, 436);
			this.tabPageProcess.TabIndex = 1;
			this.tabPageProcess.Text = "Processos";
			this.tabPageProcess.UseVisualStyleBackColor = true;
			// 
			// tabControlProcess
			// 
			this.tabControlProcess.Controls.Add(this.tabPageProcessHistory);
			this.tabControlProcess.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlProcess.Location = new System.Drawing.Point(3, 31);
			this.tabControlProcess.Name = "tabControlProcess";
			this.tabControlProcess.SelectedIndex = 0;
			this.tabControlProcess.Size = new System.Drawing.Size(431, 402);
			this.tabControlProcess.TabIndex = 3;
			// 
			// tabPageProcessHistory
			// 
			this.tabPageProcessHistory.Controls.Add(this.gridProcessHistory);
			this.tabPageProcessHistory.Location = new System.Drawing.Point(4, 22);
			this.tabPageProcessHistory.Name = "tabPageProcessHistory";
			this.tabPageProcessHistory.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageProcessHistory.Size = new System.Drawing.Size(423, 376);
			this.tabPageProcessHistory.TabIndex = 0;
			this.tabPageProcessHistory.Text = "Histórico";
			this.tabPageProcessHistory.UseVisualStyleBackColor = true;
			// 
			// gridProcessHistory
			// 
			this.gridProcessHistory.AllowUserToAddRows = false;
			this.gridProcessHistory.AllowUserToDeleteRows = false;
			this.gridProcessHistory.AllowUserToResizeRows = false;
			this.gridProcessHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridProcessHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProcessHistory.Location = new System.Drawing.Point(3, 3);
			this.gridProcessHistory.Name = "gridProcessHistory";
			this.gridProcessHistory.ReadOnly = true;
			this.gridProcessHistory.RowHeadersWidth = 25;
			this.gridProcessHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridProcessHistory.Size = new System.Drawing.Size(417, 370);
			this.gridProcessHistory.TabIndex = 0;
			this.gridProcessHistory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProcessHistory_CellDoubleClick);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxProcess, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonSelectProcess, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonLoadProcess, 3, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(431, 28);
			this.tableLayoutPanel2.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 28);
			this.label6.TabIndex = 9;
			this.label6.Text = "Nome do Processo:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxProcess
			// 
			this.comboBoxProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxProcess.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxProcess.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxProcess.FormattingEnabled = true;
			this.comboBoxProcess.Location = new System.Drawing.Point(109, 3);
			this.comboBoxProcess.Name = "comboBoxProcess";
			this.comboBoxProcess.Size = new System.Drawing.Size(194, 21);
			this.comboBoxProcess.TabIndex = 10;
			// 
			// buttonSelectProcess
			// 
			this.buttonSelectProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSelectProcess.Location = new System.Drawing.Point(306, 2);
			this.buttonSelectProcess.Margin = new System.Windows.Forms.Padding(0, 2, 1, 3);
			this.buttonSelectProcess.Name = "buttonSelectProcess";
			this.buttonSelectProcess.Size = new System.Drawing.Size(24, 23);
			this.buttonSelectProcess.TabIndex = 11;
			this.buttonSelectProcess.Text = "...";
			this.buttonSelectProcess.UseVisualStyleBackColor = true;
			this.buttonSelectProcess.Click += new System.EventHandler(this.buttonSelectProcess_Click);
			// 
			// buttonLoadProcess
			// 
			this.buttonLoadProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLoadProcess.Location = new System.Drawing.Point(333, 2);
			this.buttonLoadProcess.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.buttonLoadProcess.Name = "buttonLoadProcess";
			this.buttonLoadProcess.Size = new System.Drawing.Size(96, 23);
			this.buttonLoadProcess.TabIndex = 13;
			this.buttonLoadProcess.Text = "Carregar";
			this.buttonLoadProcess.UseVisualStyleBackColor = true;
			this.buttonLoadProcess.Click += new System.EventHandler(this.buttonLoadProcess_Click);
			// 
			// folderDialog
			// 
			this.folderDialog.Description = "Selecione o local da pasta RM.NET";
			// 
			// FormWSTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 462);
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.tabControl);
			this.Name = "FormWSTest";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VALRELIN Web Service - Test";
			this.Load += new System.EventHandler(this.FormWSTest_Load);
			this.panelSettings.ResumeLayout(false);
			this.panelSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridContext)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageDataServer.ResumeLayout(false);
			this.splitContainerView.Panel1.ResumeLayout(false);
			this.splitContainerView.Panel1.PerformLayout();
			this.splitContainerView.Panel2.ResumeLayout(false);
			this.splitContainerView.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerView)).EndInit();
			this.splitContainerView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridFilter)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabControlView.ResumeLayout(false);
			this.tabPageViewData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.tabPageViewXML.ResumeLayout(false);
			this.tabPageViewXML.PerformLayout();
			this.tabPageViewXSD.ResumeLayout(false);
			this.tabPageViewXSD.PerformLayout();
			this.toolStripView.ResumeLayout(false);
			this.toolStripView.PerformLayout();
			this.tabPageProcess.ResumeLayout(false);
			this.tabPageProcess.PerformLayout();
			this.tabControlProcess.ResumeLayout(false);
			this.tabPageProcessHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridProcessHistory)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.TableLayoutPanel panelSettings;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxServerAddress;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonLoadDataServer;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxDataServer;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGridView gridContext;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnContextName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnContextValue;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageDataServer;
		private System.Windows.Forms.SplitContainer splitContainerView;
		private System.Windows.Forms.DataGridView gridFilter;
		private System.Windows.Forms.DataGridView gridView;
		private System.Windows.Forms.DataGridViewComboBoxColumn columnFilterColumnName;
		private System.Windows.Forms.DataGridViewComboBoxColumn columnFilterOp;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnFilterValue;
		private System.Windows.Forms.Button buttonCloseRecord;
		private System.Windows.Forms.ToolStrip toolStripView;
		private System.Windows.Forms.ToolStripButton buttonReadView;
		private System.Windows.Forms.TabControl tabControlView;
		private System.Windows.Forms.TabPage tabPageViewData;
		private System.Windows.Forms.TabPage tabPageViewXML;
		private System.Windows.Forms.TextBox textBoxViewXML;
		private System.Windows.Forms.Button buttonSelectDataServer;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.TabPage tabPageViewXSD;
		private System.Windows.Forms.TextBox textBoxViewXSD;
		private System.Windows.Forms.CheckBox checkBoxIncludeExtendedProps;
		private System.Windows.Forms.CheckBox checkBoxIncludeSchema;
		private System.Windows.Forms.CheckBox checkBoxSavePassword;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TabPage tabPageProcess;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxProcess;
		private System.Windows.Forms.Button buttonSelectProcess;
		private System.Windows.Forms.Button buttonLoadProcess;
		private System.Windows.Forms.TabControl tabControlProcess;
		private System.Windows.Forms.TabPage tabPageProcessHistory;
		private System.Windows.Forms.DataGridView gridProcessHistory;
    }
}
