namespace TalreNo
{
    partial class RecordControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonNewRecord = new System.Windows.Forms.ToolStripButton();
            this.buttonDeleteRecord = new System.Windows.Forms.ToolStripButton();
            this.buttonSaveRecord = new System.Windows.Forms.ToolStripButton();
            this.buttonRefreshRecord = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelRecord = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlDetail = new System.Windows.Forms.TabControl();
            this.bindingSourceMaster = new System.Windows.Forms.BindingSource(this.components);
            this.tabControlRecord = new System.Windows.Forms.TabControl();
            this.tabPageRecordData = new System.Windows.Forms.TabPage();
            this.tabPageRecordXML = new System.Windows.Forms.TabPage();
            this.textBoxViewXML = new System.Windows.Forms.TextBox();
            this.buttonTestSerialization = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMaster)).BeginInit();
            this.tabControlRecord.SuspendLayout();
            this.tabPageRecordData.SuspendLayout();
            this.tabPageRecordXML.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNewRecord,
            this.buttonDeleteRecord,
            this.buttonSaveRecord,
            this.buttonRefreshRecord,
            this.buttonTestSerialization});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(600, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // buttonNewRecord
            // 
            this.buttonNewRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewRecord.Image")));
            this.buttonNewRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonNewRecord.Name = "buttonNewRecord";
            this.buttonNewRecord.Size = new System.Drawing.Size(56, 22);
            this.buttonNewRecord.Text = "Novo";
            this.buttonNewRecord.Click += new System.EventHandler(this.buttonNewRecord_Click);
            // 
            // buttonDeleteRecord
            // 
            this.buttonDeleteRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRecord.Image")));
            this.buttonDeleteRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDeleteRecord.Name = "buttonDeleteRecord";
            this.buttonDeleteRecord.Size = new System.Drawing.Size(61, 22);
            this.buttonDeleteRecord.Text = "Excluir";
            this.buttonDeleteRecord.Click += new System.EventHandler(this.buttonDeleteRecord_Click);
            // 
            // buttonSaveRecord
            // 
            this.buttonSaveRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveRecord.Image")));
            this.buttonSaveRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSaveRecord.Name = "buttonSaveRecord";
            this.buttonSaveRecord.Size = new System.Drawing.Size(58, 22);
            this.buttonSaveRecord.Text = "Salvar";
            this.buttonSaveRecord.Click += new System.EventHandler(this.buttonSaveRecord_Click);
            // 
            // buttonRefreshRecord
            // 
            this.buttonRefreshRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefreshRecord.Image")));
            this.buttonRefreshRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRefreshRecord.Name = "buttonRefreshRecord";
            this.buttonRefreshRecord.Size = new System.Drawing.Size(73, 22);
            this.buttonRefreshRecord.Text = "Atualizar";
            this.buttonRefreshRecord.Click += new System.EventHandler(this.buttonRefreshRecord_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Controls.Add(this.panelRecord);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControlDetail);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(586, 393);
            this.splitContainer.SplitterDistance = 208;
            this.splitContainer.TabIndex = 1;
            this.splitContainer.Resize += new System.EventHandler(this.splitContainer_Resize);
            // 
            // panelRecord
            // 
            this.panelRecord.ColumnCount = 2;
            this.panelRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRecord.Location = new System.Drawing.Point(0, 0);
            this.panelRecord.Name = "panelRecord";
            this.panelRecord.RowCount = 1;
            this.panelRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelRecord.Size = new System.Drawing.Size(586, 139);
            this.panelRecord.TabIndex = 0;
            // 
            // tabControlDetail
            // 
            this.tabControlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDetail.Location = new System.Drawing.Point(0, 0);
            this.tabControlDetail.Name = "tabControlDetail";
            this.tabControlDetail.SelectedIndex = 0;
            this.tabControlDetail.Size = new System.Drawing.Size(150, 46);
            this.tabControlDetail.TabIndex = 0;
            // 
            // tabControlRecord
            // 
            this.tabControlRecord.Controls.Add(this.tabPageRecordData);
            this.tabControlRecord.Controls.Add(this.tabPageRecordXML);
            this.tabControlRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRecord.Location = new System.Drawing.Point(0, 25);
            this.tabControlRecord.Name = "tabControlRecord";
            this.tabControlRecord.SelectedIndex = 0;
            this.tabControlRecord.Size = new System.Drawing.Size(600, 425);
            this.tabControlRecord.TabIndex = 2;
            this.tabControlRecord.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlRecord_Deselecting);
            // 
            // tabPageRecordData
            // 
            this.tabPageRecordData.Controls.Add(this.splitContainer);
            this.tabPageRecordData.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecordData.Name = "tabPageRecordData";
            this.tabPageRecordData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecordData.Size = new System.Drawing.Size(592, 399);
            this.tabPageRecordData.TabIndex = 0;
            this.tabPageRecordData.Text = "Dados";
            this.tabPageRecordData.UseVisualStyleBackColor = true;
            // 
            // tabPageRecordXML
            // 
            this.tabPageRecordXML.Controls.Add(this.textBoxViewXML);
            this.tabPageRecordXML.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecordXML.Name = "tabPageRecordXML";
            this.tabPageRecordXML.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecordXML.Size = new System.Drawing.Size(592, 399);
            this.tabPageRecordXML.TabIndex = 1;
            this.tabPageRecordXML.Text = "XML";
            this.tabPageRecordXML.UseVisualStyleBackColor = true;
            // 
            // textBoxViewXML
            // 
            this.textBoxViewXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxViewXML.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxViewXML.Location = new System.Drawing.Point(3, 3);
            this.textBoxViewXML.Multiline = true;
            this.textBoxViewXML.Name = "textBoxViewXML";
            this.textBoxViewXML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxViewXML.Size = new System.Drawing.Size(586, 393);
            this.textBoxViewXML.TabIndex = 1;
            // 
            // buttonTestSerialization
            // 
            this.buttonTestSerialization.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonTestSerialization.Image = ((System.Drawing.Image)(resources.GetObject("buttonTestSerialization.Image")));
            this.buttonTestSerialization.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonTestSerialization.Name = "buttonTestSerialization";
            this.buttonTestSerialization.Size = new System.Drawing.Size(23, 22);
            this.buttonTestSerialization.Text = "toolStripButton1";
            this.buttonTestSerialization.Click += new System.EventHandler(this.buttonTestSerialization_Click);
            // 
            // RecordControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlRecord);
            this.Controls.Add(this.toolStrip);
            this.Name = "RecordControl";
            this.Size = new System.Drawing.Size(600, 450);
            this.Load += new System.EventHandler(this.RecordControl_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMaster)).EndInit();
            this.tabControlRecord.ResumeLayout(false);
            this.tabPageRecordData.ResumeLayout(false);
            this.tabPageRecordXML.ResumeLayout(false);
            this.tabPageRecordXML.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton buttonNewRecord;
        private System.Windows.Forms.ToolStripButton buttonDeleteRecord;
        private System.Windows.Forms.ToolStripButton buttonSaveRecord;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TabControl tabControlDetail;
        private System.Windows.Forms.BindingSource bindingSourceMaster;
        private System.Windows.Forms.TableLayoutPanel panelRecord;
        private System.Windows.Forms.ToolStripButton buttonRefreshRecord;
        private System.Windows.Forms.TabControl tabControlRecord;
        private System.Windows.Forms.TabPage tabPageRecordData;
        private System.Windows.Forms.TabPage tabPageRecordXML;
        private System.Windows.Forms.TextBox textBoxViewXML;
        private System.Windows.Forms.ToolStripButton buttonTestSerialization;
    }
}
