using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NessusFilter
{
    /// <summary>
    /// Asks for a login and a password.
    /// </summary>
    public partial class GetCredentials : Form
    {
        /// <summary>
        /// True only when the window was closed with OK.
        /// </summary>
        public bool isOkClicked;

        public GetCredentials()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the login, then the password, to list.
        /// </summary>
        public void GetLoginAndPassword(List<string> list)
        {
            list.Add(textBox_Login.Text);
            list.Add(textBox_Password.Text);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            isOkClicked = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
