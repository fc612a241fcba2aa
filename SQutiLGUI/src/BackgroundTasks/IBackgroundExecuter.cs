/*
 * Declares a contract for background work that exposes progress and cancellation, raises property
 * change notifications, and lists the task actions.
 */
using System;
using System.ComponentModel;

namespace SQutiLGUI.BackgroundTasks
{
    public interface IBackgroundExecuter
    {
        /// <summary>
        /// The cancellation argument is passed by ref, so the executer works on the caller's own
        /// variable rather than a copy.
        /// </summary>
        void Execute(ref TaskCancellingPending cancellationPending);
        event PropertyChangedEventHandler PropertyChanged;
        int Progress { get; set; }
        bool Cancelled { get; set; }
    }
    public enum TaskActions
    {
        RebuildIndexes,
        OrganiseIndexes,
        GeneratePDF
    }
}
