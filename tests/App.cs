using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AR_Tool;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AR_Tool.Tests
{
    /// <summary>
    /// Starts the program as a user does (its entry point, Program.Main, on an STA thread) and
    /// answers its modal boxes as a user would: a message box is closed with Answer (Yes/OK) and
    /// its caption and text are kept in Messages; another modal form goes to Dialog, or is
    /// cancelled.
    /// </summary>
    public sealed class App : IDisposable
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public Form1 Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public Func<Form, bool> Dialog;
        readonly Thread thread;
        readonly System.Threading.Timer watch;

        public App()
        {
            thread = new Thread(() =>
            {
                // Mono's WindowsFormsSynchronizationContext posts through one static control made on
                // the first UI thread: without one of this thread, a later App never gets a
                // BackgroundWorker's completion (it stays IsBusy).
                Control post = new Control();
                post.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, post);
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            for (int i = 0; i < 300 && Form == null; i++)
            {
                Thread.Sleep(100);
                Form = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
            }
            if (Form == null)
                throw new TimeoutException("Form1 did not open");
            watch = new System.Threading.Timer(_ => { try { Form.BeginInvoke(new Action(Answer_Modal)); } catch (Exception) { } }, null, 100, 100);
        }

        void Answer_Modal()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f == Form || !f.Visible || (Dialog != null && Dialog(f)))
                    continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    lock (Messages)
                        Messages.Add(f.Text + ": " + text.GetValue(f));
                    bool yesno = ((MessageBoxButtons)f.GetType().GetField("msgbox_buttons", Any).GetValue(f)) == MessageBoxButtons.YesNo;
                    f.DialogResult = yesno ? Answer : DialogResult.OK;
                }
                else if (f.Modal)
                    f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Runs code on the program's UI thread.</summary>
        public T Run<T>(Func<T> func) { return (T)Form.Invoke(func); }
        public void Run(Action action) { Form.Invoke(action); }

        /// <summary>A control of the form by its name.</summary>
        public T C<T>(string name) where T : Control { return (T)Form.Controls.Find(name, true)[0]; }

        /// <summary>A private field of Form1.</summary>
        public T F<T>(string name) { return Run(() => (T)typeof(Form1).GetField(name, Any).GetValue(Form)); }

        /// <summary>Calls a private method of Form1 on the UI thread.</summary>
        public object Call(string name, params object[] args) { return Run(() => typeof(Form1).GetMethod(name, Any).Invoke(Form, args)); }

        /// <summary>Selects a tab and clicks a button on it, as a user does.</summary>
        public void Click(string button, int tab = -1)
        {
            Run(() =>
            {
                if (tab >= 0)
                    C<TabControl>("tabControl1").SelectedIndex = tab;
                C<Button>(button).PerformClick();
            });
        }

        /// <summary>Waits until cond (run on the UI thread) holds; false after the time.</summary>
        public bool WaitFor(Func<bool> cond, int seconds = 15)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (Run(cond))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Starts the module stand-in on a new empty SD folder (it fills it with its sample files).
        /// </summary>
        public static ArDevice.Device Module()
        {
            ArDevice.Device dev = new ArDevice.Device("--sd", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ar_sd_" + Guid.NewGuid().ToString("N")));
            dev.Start();
            return dev;
        }

        /// <summary>Picks lo, searches and connects to the first module found, as a user does.</summary>
        public void Connect()
        {
            Run(() => { ComboBox cb = C<ComboBox>("EthInterface_CB"); cb.SelectedIndex = cb.FindString("lo "); });
            Click("Usearch_BTN");
            if (!WaitFor(() => C<DataGridView>("USearch_DGV").Rows.Count > 0, 5))
                throw new TimeoutException("no module found");
            Click("Conn_BTN");
            if (!F<bool>("IsModuleConnOK"))
                throw new InvalidOperationException("not connected: " + LastMessage);
        }

        public string LastMessage { get { lock (Messages) return Messages.LastOrDefault() ?? ""; } }

        public void Dispose()
        {
            watch.Dispose();
            try { Run(() => Form.Close()); } catch (Exception) { }
            thread.Join(10000);
        }
    }
}
