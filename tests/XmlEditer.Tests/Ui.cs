using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XmlEditer.Tests
{
    /// <summary>
    /// Runs test code on one Windows Forms thread, as the program does, and answers the modal
    /// dialogs (message boxes, file and colour dialogs) that the code opens, in the order queued.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static Control Invoker;
        static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        /// <summary>"caption|text" of every dialog met, answered or not.</summary>
        public static readonly List<string> Seen = new List<string>();

        static void Start()
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                Invoker = new Control();
                Invoker.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialog();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            Run(() =>
            {
                // The runner is not the program's entry assembly, so LoadXml cannot find the
                // language file by itself: InitData sets up the INI side, the file is read here.
                LanguageData.InitData();
                using (var reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanguageData.fxml")))
                    typeof(LanguageData).GetProperty("Data", Any).SetValue(null, new XmlSerializer(typeof(LanguageData.Language)).Deserialize(reader));
            });
        }

        static readonly HashSet<Form> Answered = new HashSet<Form>();

        static void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !Answered.Contains(f));
            if (dialog == null)
                return;
            Answered.Add(dialog);
            var text = dialog.GetType().GetField("msgbox_text", Any);
            Seen.Add(dialog.Text + "|" + (text == null ? "" : text.GetValue(dialog)));
            Action<Form> answer = Answers.Count > 0 ? Answers.Dequeue() : null;
            // The answer runs from the message loop, not inside this tick, so that a dialog it
            // opens in turn is answered too.
            dialog.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    if (answer == null)
                        throw new InvalidOperationException("no answer queued");
                    answer(dialog);
                }
                catch (Exception)
                {
                    // An unexpected dialog is closed, so that no test waits for ever.
                    Seen.Add("unanswered");
                    dialog.DialogResult = DialogResult.Cancel;
                }
                if (answer != User)
                    Answered.Remove(dialog);
            }));
        }

        /// <summary>Runs the action on the forms thread and lets pending events run after it.</summary>
        public static void Run(Action action)
        {
            lock (Answers)
                if (Invoker == null)
                    Start();
            Invoker.Invoke(new MethodInvoker(() => { action(); Pump(); }));
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Processes the events waiting on the forms thread.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Queues answers for the next dialogs.</summary>
        public static void Answer(params Action<Form>[] answers)
        {
            foreach (var answer in answers)
                Answers.Enqueue(answer);
        }

        /// <summary>Leaves the dialog to the mouse and keys of xdotool (Samples.Xdo).</summary>
        public static readonly Action<Form> User = dialog => { };

        /// <summary>Answers a message box or closes a dialog with this result.</summary>
        public static Action<Form> Reply(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        /// <summary>Types a path into a file dialog and presses its Open / Save button.</summary>
        public static Action<Form> PickFile(string path)
        {
            return dialog =>
            {
                var fileDialog = Field<FileDialog>(dialog, "owner");
                Field<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
                Call(fileDialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
            };
        }

        /// <summary>Chooses a colour in a colour dialog and presses OK.</summary>
        public static Action<Form> PickColor(Color color)
        {
            return dialog =>
            {
                Field<ColorDialog>(dialog, "owner").Color = color;
                dialog.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Starts the program as Program.Main does, with these arguments.</summary>
        public static Main StartMain(params string[] files)
        {
            return Run(() =>
            {
                var main = new Main(files);
                main.Show();
                return main;
            });
        }

        /// <summary>Closes every window, answering No to the save questions, and forgets what is left.</summary>
        public static void CloseAll()
        {
            Run(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (form.IsDisposed || !form.Visible)
                        continue;
                    Answer(Reply(DialogResult.No));
                    form.Close();
                    Pump();
                    Answers.Clear();
                }
            });
            Seen.Clear();
        }

        /// <summary>
        /// Raises the window's Activated handler, as focusing it does where a window manager runs,
        /// so that the main menu acts on it.
        /// </summary>
        public static void Activate(XmlDataWindow window)
        {
            Call(window, "XmlDataWindow_Activated", window, EventArgs.Empty);
        }

        public static IEnumerable<XmlDataWindow> DataWindows(Main main)
        {
            return main.OwnedForms.OfType<XmlDataWindow>();
        }

        public static T Field<T>(object target, string name)
        {
            FieldInfo field = null;
            for (var t = target.GetType(); field == null; t = t.BaseType)
                field = t.GetField(name, Any | BindingFlags.DeclaredOnly);
            return (T)field.GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            MethodInfo method = null;
            for (var t = type; method == null && t != null; t = t.BaseType)
                method = t.GetMethods(Any).FirstOrDefault(m => m.Name == name && m.DeclaringType == t && m.GetParameters().Length == args.Length);
            return method.Invoke(target is Type ? null : target, args);
        }

        /// <summary>Presses a shortcut key in a form, as its ProcessCmdKey receives it.</summary>
        public static bool Press(Control form, Keys keys)
        {
            var args = new object[] { new Message(), keys };
            return (bool)Call(form, "ProcessCmdKey", args);
        }
    }
}
