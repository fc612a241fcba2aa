/*
 * Wraps a background executer in a BackgroundWorker. Execute subscribes to the executer's property
 * changes and runs it on the calling thread, passing a TaskCancellingPending that reads the
 * worker's CancellationPending each time it is asked. A Progress change is forwarded through
 * ReportProgress, and a Cancelled change marks the stored DoWorkEventArgs as cancelled.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SQutiLGUI.BackgroundTasks
{
    public class Task : BackgroundWorker
    {
        /// <summary>
        /// Kept so the property-change handler can set Cancel on the args of the current run.
        /// </summary>
        private DoWorkEventArgs doWorkEventArgs;
        public IBackgroundExecuter BgExecuter { get; set; }
        public TaskActions Action { get; set; }
        public Task(IBackgroundExecuter executer, TaskActions action)
        {
            this.BgExecuter = executer;
            this.Action = action;
        }

        public void Execute(DoWorkEventArgs e)
        {
            doWorkEventArgs = e;
            BgExecuter.PropertyChanged += bge_PropertyChanged;
            TaskCancellingPending can = new TaskCancellingPending(this);
            BgExecuter.Execute(ref can);
        }

        private void bge_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Progress")
            {
                // ReportProgress throws unless WorkerReportsProgress is true on this worker.
                ReportProgress(BgExecuter.Progress);
            }
            else if (e.PropertyName == "Cancelled")
            {
                doWorkEventArgs.Cancel = true;
            }
        }
    }

    public class TaskCancellingPending
    {
        private Task _task;
        public bool Value
        {
            get { return _task.CancellationPending; }
        }
        public TaskCancellingPending(Task task)
        {
            _task = task;
        }
    }
}
