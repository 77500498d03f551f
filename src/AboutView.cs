using System;
using System.Windows.Forms;

namespace NessusFilter
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public partial class AboutView : Form
    {
        public AboutView()
        {
            InitializeComponent();
            label_Version.Text = "Version " + Application.ProductVersion;
        }
    }
}
