using System.ComponentModel;

namespace SQutiLGUI.BackgroundTasks
{
    /// <summary>
    /// Base of the background jobs: setting Progress or Cancelled raises PropertyChanged with its
    /// name, which Task turns into progress reports and cancellation.
    /// </summary>
    public abstract class GenericProcess : IBackgroundExecuter
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public abstract void Execute(ref TaskCancellingPending cancellationPending);

        private int _progress;
        public virtual int Progress
        {
            get { return _progress; }
            set { _progress = value; RaisePropertyChanged("Progress"); }
        }

        private bool _cancelled;
        public virtual bool Cancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; RaisePropertyChanged("Cancelled"); }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
