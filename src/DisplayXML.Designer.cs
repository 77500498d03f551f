namespace NessusFilter
{
    partial class DisplayXML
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Top = new System.Windows.Forms.Panel();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.comboBox_Tables = new System.Windows.Forms.ComboBox();
            this.label_Status = new System.Windows.Forms.Label();
            this.dataGridView_Xml = new System.Windows.Forms.DataGridView();
            this.openFileDialog_Xml = new System.Windows.Forms.OpenFileDialog();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Xml)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.buttonOpen);
            this.panel_Top.Controls.Add(this.comboBox_Tables);
            this.panel_Top.Controls.Add(this.label_Status);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(684, 35);
            this.panel_Top.TabIndex = 0;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(6, 6);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(100, 23);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "Open XML file...";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // comboBox_Tables
            // 
            this.comboBox_Tables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Tables.Location = new System.Drawing.Point(112, 7);
            this.comboBox_Tables.Name = "comboBox_Tables";
            this.comboBox_Tables.Size = new System.Drawing.Size(200, 21);
            this.comboBox_Tables.TabIndex = 1;
            this.comboBox_Tables.SelectedIndexChanged += new System.EventHandler(this.comboBox_Tables_SelectedIndexChanged);
            // 
            // label_Status
            // 
            this.label_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Status.AutoEllipsis = true;
            this.label_Status.Location = new System.Drawing.Point(318, 11);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(360, 13);
            this.label_Status.TabIndex = 2;
            // 
            // dataGridView_Xml
            // 
            this.dataGridView_Xml.AllowUserToAddRows = false;
            this.dataGridView_Xml.AllowUserToDeleteRows = false;
            this.dataGridView_Xml.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Xml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Xml.Location = new System.Drawing.Point(0, 35);
            this.dataGridView_Xml.Name = "dataGridView_Xml";
            this.dataGridView_Xml.ReadOnly = true;
            this.dataGridView_Xml.Size = new System.Drawing.Size(684, 426);
            this.dataGridView_Xml.TabIndex = 1;
            // 
            // openFileDialog_Xml
            // 
            this.openFileDialog_Xml.Filter = "XML files (*.xml;*.nessus)|*.xml;*.nessus|All files (*.*)|*.*";
            // 
            // DisplayXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.dataGridView_Xml);
            this.Controls.Add(this.panel_Top);
            this.Name = "DisplayXML";
            this.Text = "Display XML";
            this.panel_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Xml)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.ComboBox comboBox_Tables;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.DataGridView dataGridView_Xml;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Xml;
    }
}
