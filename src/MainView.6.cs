using System.Windows.Forms;
using System.Web;

namespace NessusFilter
{
    public partial class MainView : Form
    {
        /// <summary>
        /// Grid view with double buffering turned off.
        /// </summary>
        public class MyDataGridView : DataGridView
        {
            public MyDataGridView()
            {
                // DoubleBuffered is protected on Control, so only a subclass like this can set it.
                DoubleBuffered = false;
            }
        }
    }
}
