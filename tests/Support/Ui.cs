using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Support
{
    /// <summary>
    /// Runs WinForms code on one long-lived UI thread with a message loop, and answers the modal
    /// boxes that code opens: a message box is recorded in Messages and closed with OK (or with
    /// the answer queued by Answer); another modal form goes to the handler queued for its type
    /// by When, or is closed.
    /// </summary>
    public static class Ui
    {
        private static Form host;
        private static readonly List<string> messages = new List<string>();
        private static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private static readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();

        static Ui()
        {
            // The UI thread must not touch this class's statics before the constructor ends, or it
            // waits for the class initialisation that waits for it.
            ManualResetEvent ready = new ManualResetEvent(false);
            Form made = null;
            Action watch = null;
            Thread thread = new Thread(() =>
            {
                // An exception a form's event throws on this thread is written out; left to
                // WinForms it would end this thread's message loop, and every later test with it.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => Console.WriteLine("UI thread: " + e.Exception);
                made = new Form { ShowInTaskbar = false };
                IntPtr handle = made.Handle;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => { if (watch != null) watch(); };
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            host = made;
            watch = Watch;
        }

        /// <summary>The texts of the message boxes shown since the last Reset.</summary>
        public static List<string> Messages
        {
            get { lock (messages) return messages.ToList(); }
        }

        /// <summary>Forgets recorded messages, queued answers and handlers.</summary>
        public static void Reset()
        {
            lock (messages)
            {
                messages.Clear();
                answers.Clear();
                handlers.Clear();
            }
        }

        /// <summary>The next message box is closed with this result (e.g. Cancel for ShowAsk).</summary>
        public static void Answer(DialogResult result)
        {
            lock (messages) answers.Enqueue(result);
        }

        /// <summary>The next modal form of type T that opens is handed to act, on the UI thread.</summary>
        public static void When<T>(Action<T> act) where T : Form
        {
            lock (messages) handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        /// <summary>
        /// Drives the next modal form of type T from inside its own loop (not inside the harness's
        /// timer tick), so that the message boxes it opens are answered too.
        /// </summary>
        public static void Later<T>(Action<T> act) where T : Form
        {
            When<T>(f => f.BeginInvoke(new Action(() => act(f))));
        }

        /// <summary>Runs act on the UI thread and waits; an exception it throws is thrown here.</summary>
        public static void Run(Action act)
        {
            Exception error = null;
            host.Invoke(new Action(() =>
            {
                try { act(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception(error.Message, error);
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Lets the UI thread work for a while (timers, Invoke, queued handlers).</summary>
        public static void Pump(int milliseconds)
        {
            Thread.Sleep(milliseconds);
            Run(() => Application.DoEvents());
        }

        private static void Watch()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == host || !f.Visible || !f.Modal || seen.Contains(f)) continue;
                seen.Add(f);
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    DialogResult result = DialogResult.OK;
                    lock (messages)
                    {
                        messages.Add(MessageText(f));
                        if (answers.Count > 0) result = answers.Dequeue();
                    }
                    f.DialogResult = result;
                    f.Close();
                    continue;
                }
                Action<Form> handler = null;
                lock (messages)
                {
                    int i = handlers.FindIndex(h => h.Key.IsInstanceOfType(f));
                    if (i >= 0)
                    {
                        handler = handlers[i].Value;
                        handlers.RemoveAt(i);
                    }
                }
                if (handler != null) handler(f);
                else f.Close();
            }
        }

        /// <summary>The text of a Mono message box, which keeps it in a private field.</summary>
        private static string MessageText(Form box)
        {
            foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                {
                    return (string)field.GetValue(box);
                }
            }
            return box.Text;
        }
    }
}
