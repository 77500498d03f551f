/*
 * Shows a fixed-size, topmost window with a 0 to 100 progress bar, titled with the name of the
 * file being loaded. Callers push progress through ProgressBarCurrentValue and report the task
 * through State. The closing handler reads that state, so a close request while work runs only
 * marks it Cancelling and is refused.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace NessusFilter
{
    ///
    /// A progress bar window.
    ///
    public partial class ProgressBar : Form
    {
        public enum ProgressState { InProgress, Cancelling, Done };
        /// <summary>
        /// _state starts as InProgress, the enum's first member, so a new window refuses to close
        /// until State is set to Done.
        /// </summary>
        private ProgressState _state;

       

        public ProgressBar()
        {
            InitializeComponent();
            

            // set bounds of the progress bar.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
        }

        /// <summary>
        /// Gets or sets the state of the tasks represented by this progress bar.
        /// </summary>
        public ProgressState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        private void ProgressBar_Shown(object sender, EventArgs e)
        {
            
        }

        public void SetProgressBarBoxTitle(String title)
        {
            try
            {
                this.Text =  "Loading " + Path.GetFileName(title);
            }
            catch (Exception)
            {
                // If Path.GetFileName throws on the title, the whole title is shown instead.
                this.Text = "Loading " + title;
            }
            
        }

        public int ProgressBarCurrentValue
        {
            get 
            {
                return progressBar1.Value;
            }

            set  
            {
                // Values outside 0 to 100 make the control throw, since the constructor fixes
                // those bounds.
                progressBar1.Value=value;
            }
        }

        private void ProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (_state)
            {
                case ProgressState.InProgress:
                    _state = ProgressState.Cancelling;
                    e.Cancel = true;
                    break;
                case ProgressState.Cancelling:
                    e.Cancel = true;
                    break;
                case ProgressState.Done:
                default:
                    break;
            }
        }
    }
}
