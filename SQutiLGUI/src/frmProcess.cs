using System;
using System.Windows.Forms;
using SQutiLGUI.BackgroundTasks;

namespace SQutiLGUI
{
    /// <summary>
    /// Progress window of a background task. frmMain closes it when the task completes; Cancel
    /// asks frmMain to cancel the task.
    /// </summary>
    public partial class frmProcess : Form
    {
        private TaskActions action;
        private frmMain main;

        public frmProcess(TaskActions action, frmMain main)
        {
            InitializeComponent();
            this.action = action;
            this.main = main;
            lblAction.Text = Enum.GetName(typeof(TaskActions), action) + "...";
        }

        public void SetProgressBar(int value)
        {
            progressBar1.Value = value;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            main.CancelTask(action);
        }
    }
}
