/*
 * Lets the user edit a MainView's SMB login, password, link mode and list separator. The
 * constructor copies each MainView value into its control, and buttonOK_Click copies every control
 * back into the same fields and closes with OK. Cancel closes without copying, so the MainView
 * keeps its earlier values.
 */
using System;
using System.Windows.Forms;

namespace NessusFilter
{
    /// <summary>
    /// Edits the SMB credentials, the SMB link mode and the list separator of a MainView.
    /// </summary>
    public partial class OptionsView : Form
    {
        private MainView mainView;

        public OptionsView(MainView mainView)
        {
            // Creates the controls, so it must run before the lines that fill them.
            InitializeComponent();
            this.mainView = mainView;
            textBox_Login.Text = mainView.SMBuserLoginOption;
            textBox_Password.Text = mainView.SMBuserPasswordOption;
            // All four radio buttons sit in one group box, so if several flags are true only the
            // last one set stays checked.
            radioButton_LocalUser.Checked = mainView.SMBuseLocalUser_b;
            radioButton_SuppliedCredentials.Checked = mainView.SMBusesuppliedCredentials_b;
            radioButton_AskForLogin.Checked = mainView.SMBaskForLogin_and_password_b;
            radioButton_NullSession.Checked = mainView.SMBuseNullSession_b;
            textBox_Separator.Text = mainView.separatorOption;
        }

        /// <summary>
        /// Copies the controls into the MainView and closes the window.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            mainView.SMBuserLoginOption = textBox_Login.Text;
            mainView.SMBuserPasswordOption = textBox_Password.Text;
            mainView.SMBuseLocalUser_b = radioButton_LocalUser.Checked;
            mainView.SMBusesuppliedCredentials_b = radioButton_SuppliedCredentials.Checked;
            mainView.SMBaskForLogin_and_password_b = radioButton_AskForLogin.Checked;
            mainView.SMBuseNullSession_b = radioButton_NullSession.Checked;
            mainView.separatorOption = textBox_Separator.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
