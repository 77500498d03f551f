namespace NessusFilter
{
    partial class OutputParserWindow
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
            this.panel_Regex = new System.Windows.Forms.Panel();
            this.label_Regex = new System.Windows.Forms.Label();
            this.textBox_Regex = new System.Windows.Forms.TextBox();
            this.buttonParse = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox_Text = new System.Windows.Forms.GroupBox();
            this.textBox_Text = new System.Windows.Forms.TextBox();
            this.groupBox_Results = new System.Windows.Forms.GroupBox();
            this.textBox_Results = new System.Windows.Forms.TextBox();
            this.panel_Regex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox_Text.SuspendLayout();
            this.groupBox_Results.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Regex
            // 
            this.panel_Regex.Controls.Add(this.label_Regex);
            this.panel_Regex.Controls.Add(this.textBox_Regex);
            this.panel_Regex.Controls.Add(this.buttonParse);
            this.panel_Regex.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Regex.Location = new System.Drawing.Point(0, 0);
            this.panel_Regex.Name = "panel_Regex";
            this.panel_Regex.Size = new System.Drawing.Size(584, 35);
            this.panel_Regex.TabIndex = 0;
            // 
            // label_Regex
            // 
            this.label_Regex.AutoSize = true;
            this.label_Regex.Location = new System.Drawing.Point(6, 11);
            this.label_Regex.Name = "label_Regex";
            this.label_Regex.Size = new System.Drawing.Size(98, 13);
            this.label_Regex.TabIndex = 0;
            this.label_Regex.Text = "Regular expression";
            // 
            // textBox_Regex
            // 
            this.textBox_Regex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Regex.Location = new System.Drawing.Point(110, 8);
            this.textBox_Regex.Name = "textBox_Regex";
            this.textBox_Regex.Size = new System.Drawing.Size(387, 20);
            this.textBox_Regex.TabIndex = 1;
            // 
            // buttonParse
            // 
            this.buttonParse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParse.Location = new System.Drawing.Point(503, 6);
            this.buttonParse.Name = "buttonParse";
            this.buttonParse.Size = new System.Drawing.Size(75, 23);
            this.buttonParse.TabIndex = 2;
            this.buttonParse.Text = "Parse";
            this.buttonParse.UseVisualStyleBackColor = true;
            this.buttonParse.Click += new System.EventHandler(this.buttonParse_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_Text);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox_Results);
            this.splitContainer1.Size = new System.Drawing.Size(584, 426);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox_Text
            // 
            this.groupBox_Text.Controls.Add(this.textBox_Text);
            this.groupBox_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Text.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Text.Name = "groupBox_Text";
            this.groupBox_Text.Size = new System.Drawing.Size(584, 210);
            this.groupBox_Text.TabIndex = 0;
            this.groupBox_Text.TabStop = false;
            this.groupBox_Text.Text = "Text";
            // 
            // textBox_Text
            // 
            this.textBox_Text.AcceptsReturn = true;
            this.textBox_Text.AcceptsTab = true;
            this.textBox_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Text.Location = new System.Drawing.Point(3, 16);
            this.textBox_Text.MaxLength = 0;
            this.textBox_Text.Multiline = true;
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Text.Size = new System.Drawing.Size(578, 191);
            this.textBox_Text.TabIndex = 0;
            this.textBox_Text.WordWrap = false;
            // 
            // groupBox_Results
            // 
            this.groupBox_Results.Controls.Add(this.textBox_Results);
            this.groupBox_Results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Results.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Results.Name = "groupBox_Results";
            this.groupBox_Results.Size = new System.Drawing.Size(584, 212);
            this.groupBox_Results.TabIndex = 0;
            this.groupBox_Results.TabStop = false;
            this.groupBox_Results.Text = "Matches";
            // 
            // textBox_Results
            // 
            this.textBox_Results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Results.Location = new System.Drawing.Point(3, 16);
            this.textBox_Results.MaxLength = 0;
            this.textBox_Results.Multiline = true;
            this.textBox_Results.Name = "textBox_Results";
            this.textBox_Results.ReadOnly = true;
            this.textBox_Results.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Results.Size = new System.Drawing.Size(578, 193);
            this.textBox_Results.TabIndex = 0;
            this.textBox_Results.WordWrap = false;
            // 
            // OutputParserWindow
            // 
            this.AcceptButton = this.buttonParse;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel_Regex);
            this.Name = "OutputParserWindow";
            this.Text = "Regexp window";
            this.panel_Regex.ResumeLayout(false);
            this.panel_Regex.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox_Text.ResumeLayout(false);
            this.groupBox_Text.PerformLayout();
            this.groupBox_Results.ResumeLayout(false);
            this.groupBox_Results.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Regex;
        private System.Windows.Forms.Label label_Regex;
        private System.Windows.Forms.TextBox textBox_Regex;
        private System.Windows.Forms.Button buttonParse;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox_Text;
        private System.Windows.Forms.TextBox textBox_Text;
        private System.Windows.Forms.GroupBox groupBox_Results;
        private System.Windows.Forms.TextBox textBox_Results;
    }
}
