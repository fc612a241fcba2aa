using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SQutiLGUI;
using Telerik.WinControls.UI.Docking;

namespace SQutiL.Tests
{
    /// <summary>
    /// Runs frmMain on an STA WinForms thread. Every modal form that opens (the About box of the
    /// constructor, message boxes, dialogs) is handed once to answer through a Timer polling
    /// Application.OpenForms; forms answer leaves are closed: message boxes with Yes/OK, others
    /// with Cancel.
    /// </summary>
    public static class GuiSession
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // Mono's WindowsFormsSynchronizationContext posts to a control of the first thread that
        // used it, so BackgroundWorker completions reach only that thread: every session runs on
        // this one STA thread, as the program runs on one UI thread.
        static readonly BlockingCollection<Action> sessions = new BlockingCollection<Action>();

        static GuiSession()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action session in sessions.GetConsumingEnumerable())
                    session();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action<frmMain> body, Func<Form, bool> answer = null)
        {
            Exception error = null;
            ManualResetEvent ended = new ManualResetEvent(false);
            sessions.Add(() =>
            {
                HashSet<Form> seen = new HashSet<Form>();
                Action<Form> handle = f =>
                {
                    try
                    {
                        if (answer != null && answer(f))
                            return;
                    }
                    catch (Exception ex) { error = error ?? ex; }
                    if (f.GetType().Name == "MessageBoxForm")
                        f.DialogResult = Field<MessageBoxButtons>(f, "msgbox_buttons").ToString().StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
                    else if (f.Visible)
                        f.DialogResult = DialogResult.Cancel;
                };
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                // Mono's timer doesn't tick while its handler runs, so a form is answered from the
                // message queue: a dialog that answer opens is then seen by the next tick.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal && f.Visible && seen.Add(f))
                            f.BeginInvoke(handle, f);
                };
                timer.Start();
                frmMain main = null;
                try
                {
                    main = new frmMain();
                    // ctlReferences opens tabs through Program.fMain, as Main sets it.
                    typeof(frmMain).Assembly.GetType("SQutiLGUI.Program").GetField("fMain").SetValue(null, main);
                    main.Show();
                    body(main);
                }
                catch (Exception ex) { error = error ?? ex; }
                finally
                {
                    timer.Dispose();
                    if (main != null) main.Dispose();
                    ended.Set();
                }
            });
            if (!ended.WaitOne(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("GUI session hung");
            if (error != null)
                throw new Exception("GUI session failed", error);
        }

        /// <summary>Pumps messages until done is true (background tasks complete on the UI thread).</summary>
        public static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            if (!done())
                throw new TimeoutException("condition not met");
        }

        public static T Call<T>(object target, string method, params object[] args)
        {
            try
            {
                return (T)target.GetType().GetMethod(method, All).Invoke(target, args);
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static void Call(object target, string method, params object[] args)
        {
            Call<object>(target, method, args);
        }

        /// <summary>The control of frmMain's active tab.</summary>
        public static Control Active(frmMain main)
        {
            return ((HostWindow)Field<RadDock>(main, "radDock1").DocumentManager.ActiveDocument).Content;
        }

        /// <summary>The text of a message box; null for any other form.</summary>
        public static string Message(Form f)
        {
            return f.GetType().Name == "MessageBoxForm" ? Field<string>(f, "msgbox_text") : null;
        }

        public static T Field<T>(object target, string name)
        {
            // Private fields of a base class are found only on that class.
            Type type = target.GetType();
            while (type.GetField(name, All) == null)
                type = type.BaseType;
            return (T)type.GetField(name, All).GetValue(target);
        }
    }
}
