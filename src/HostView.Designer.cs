namespace NessusFilter
{
    partial class HostView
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
            this.textBox_HostSummary = new System.Windows.Forms.TextBox();
            this.dataGridView_HostItems = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_HostItems)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_HostSummary
            // 
            this.textBox_HostSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_HostSummary.Location = new System.Drawing.Point(0, 0);
            this.textBox_HostSummary.Multiline = true;
            this.textBox_HostSummary.Name = "textBox_HostSummary";
            this.textBox_HostSummary.ReadOnly = true;
            this.textBox_HostSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_HostSummary.Size = new System.Drawing.Size(684, 150);
            this.textBox_HostSummary.TabIndex = 1;
            // 
            // dataGridView_HostItems
            // 
            this.dataGridView_HostItems.AllowUserToAddRows = false;
            this.dataGridView_HostItems.AllowUserToDeleteRows = false;
            this.dataGridView_HostItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_HostItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_HostItems.Location = new System.Drawing.Point(0, 150);
            this.dataGridView_HostItems.Name = "dataGridView_HostItems";
            this.dataGridView_HostItems.ReadOnly = true;
            this.dataGridView_HostItems.Size = new System.Drawing.Size(684, 311);
            this.dataGridView_HostItems.TabIndex = 0;
            // 
            // HostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.dataGridView_HostItems);
            this.Controls.Add(this.textBox_HostSummary);
            this.Name = "HostView";
            this.Text = "Host View";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_HostItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_HostSummary;
        private System.Windows.Forms.DataGridView dataGridView_HostItems;
    }
}
