namespace NessusFilter
{
    partial class OptionsView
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
            this.groupBox_SMB = new System.Windows.Forms.GroupBox();
            this.label_Login = new System.Windows.Forms.Label();
            this.textBox_Login = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.radioButton_LocalUser = new System.Windows.Forms.RadioButton();
            this.radioButton_SuppliedCredentials = new System.Windows.Forms.RadioButton();
            this.radioButton_AskForLogin = new System.Windows.Forms.RadioButton();
            this.radioButton_NullSession = new System.Windows.Forms.RadioButton();
            this.label_Separator = new System.Windows.Forms.Label();
            this.textBox_Separator = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox_SMB.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SMB
            // 
            this.groupBox_SMB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SMB.Controls.Add(this.label_Login);
            this.groupBox_SMB.Controls.Add(this.textBox_Login);
            this.groupBox_SMB.Controls.Add(this.label_Password);
            this.groupBox_SMB.Controls.Add(this.textBox_Password);
            this.groupBox_SMB.Controls.Add(this.radioButton_LocalUser);
            this.groupBox_SMB.Controls.Add(this.radioButton_SuppliedCredentials);
            this.groupBox_SMB.Controls.Add(this.radioButton_AskForLogin);
            this.groupBox_SMB.Controls.Add(this.radioButton_NullSession);
            this.groupBox_SMB.Location = new System.Drawing.Point(12, 12);
            this.groupBox_SMB.Name = "groupBox_SMB";
            this.groupBox_SMB.Size = new System.Drawing.Size(360, 170);
            this.groupBox_SMB.TabIndex = 0;
            this.groupBox_SMB.TabStop = false;
            this.groupBox_SMB.Text = "SMB links";
            // 
            // label_Login
            // 
            this.label_Login.AutoSize = true;
            this.label_Login.Location = new System.Drawing.Point(6, 22);
            this.label_Login.Name = "label_Login";
            this.label_Login.Size = new System.Drawing.Size(33, 13);
            this.label_Login.TabIndex = 0;
            this.label_Login.Text = "Login";
            // 
            // textBox_Login
            // 
            this.textBox_Login.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Login.Location = new System.Drawing.Point(90, 19);
            this.textBox_Login.Name = "textBox_Login";
            this.textBox_Login.Size = new System.Drawing.Size(264, 20);
            this.textBox_Login.TabIndex = 1;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(6, 48);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(53, 13);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "Password";
            // 
            // textBox_Password
            // 
            this.textBox_Password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Password.Location = new System.Drawing.Point(90, 45);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(264, 20);
            this.textBox_Password.TabIndex = 3;
            // 
            // radioButton_LocalUser
            // 
            this.radioButton_LocalUser.AutoSize = true;
            this.radioButton_LocalUser.Location = new System.Drawing.Point(9, 75);
            this.radioButton_LocalUser.Name = "radioButton_LocalUser";
            this.radioButton_LocalUser.Size = new System.Drawing.Size(95, 17);
            this.radioButton_LocalUser.TabIndex = 4;
            this.radioButton_LocalUser.Text = "Use local user";
            // 
            // radioButton_SuppliedCredentials
            // 
            this.radioButton_SuppliedCredentials.AutoSize = true;
            this.radioButton_SuppliedCredentials.Location = new System.Drawing.Point(9, 98);
            this.radioButton_SuppliedCredentials.Name = "radioButton_SuppliedCredentials";
            this.radioButton_SuppliedCredentials.Size = new System.Drawing.Size(164, 17);
            this.radioButton_SuppliedCredentials.TabIndex = 5;
            this.radioButton_SuppliedCredentials.Text = "Use the login and password above";
            // 
            // radioButton_AskForLogin
            // 
            this.radioButton_AskForLogin.AutoSize = true;
            this.radioButton_AskForLogin.Location = new System.Drawing.Point(9, 121);
            this.radioButton_AskForLogin.Name = "radioButton_AskForLogin";
            this.radioButton_AskForLogin.Size = new System.Drawing.Size(188, 17);
            this.radioButton_AskForLogin.TabIndex = 6;
            this.radioButton_AskForLogin.Text = "Ask for login and password";
            // 
            // radioButton_NullSession
            // 
            this.radioButton_NullSession.AutoSize = true;
            this.radioButton_NullSession.Location = new System.Drawing.Point(9, 144);
            this.radioButton_NullSession.Name = "radioButton_NullSession";
            this.radioButton_NullSession.Size = new System.Drawing.Size(103, 17);
            this.radioButton_NullSession.TabIndex = 7;
            this.radioButton_NullSession.Text = "Use null session";
            // 
            // label_Separator
            // 
            this.label_Separator.AutoSize = true;
            this.label_Separator.Location = new System.Drawing.Point(12, 195);
            this.label_Separator.Name = "label_Separator";
            this.label_Separator.Size = new System.Drawing.Size(150, 13);
            this.label_Separator.TabIndex = 1;
            this.label_Separator.Text = "Separator after IP in lists";
            // 
            // textBox_Separator
            // 
            this.textBox_Separator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Separator.Location = new System.Drawing.Point(180, 192);
            this.textBox_Separator.Name = "textBox_Separator";
            this.textBox_Separator.Size = new System.Drawing.Size(192, 20);
            this.textBox_Separator.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(216, 226);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 226);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // OptionsView
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.groupBox_SMB);
            this.Controls.Add(this.label_Separator);
            this.Controls.Add(this.textBox_Separator);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "OptionsView";
            this.ShowInTaskbar = false;
            this.Text = "Options";
            this.groupBox_SMB.ResumeLayout(false);
            this.groupBox_SMB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SMB;
        private System.Windows.Forms.Label label_Login;
        private System.Windows.Forms.TextBox textBox_Login;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.RadioButton radioButton_LocalUser;
        private System.Windows.Forms.RadioButton radioButton_SuppliedCredentials;
        private System.Windows.Forms.RadioButton radioButton_AskForLogin;
        private System.Windows.Forms.RadioButton radioButton_NullSession;
        private System.Windows.Forms.Label label_Separator;
        private System.Windows.Forms.TextBox textBox_Separator;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
