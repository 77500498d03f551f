using System;
using System.Windows.Forms;

namespace NessusFilter
{
    /// <summary>
    /// Finds text in a TextView, one match at a time.
    /// </summary>
    public partial class SearchText : Form
    {
        private TextView owner;
        private int searchStart;

        public SearchText(TextView owner, int start, int end)
        {
            InitializeComponent();
            this.owner = owner;
            // end is the text length when the window opens. The owner's text can change while
            // this window stays open, so searches run to the current end of the text (-1) instead.
            searchStart = start;
        }

        /// <summary>
        /// Selects the next match in the owner. After a match the next search starts just after
        /// it; when nothing more is found the next search starts again from the beginning.
        /// </summary>
        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            string searchText = textBox_Search.Text;
            if (searchText.Length == 0)
            {
                label_Status.Text = "Enter a text to search";
                return;
            }
            int position = owner.FindText(searchText, searchStart, -1);
            if (position >= 0)
            {
                label_Status.Text = "";
                searchStart = position + searchText.Length;
            }
            else
            {
                label_Status.Text = "Text not found";
                searchStart = 0;
            }
        }
    }
}
