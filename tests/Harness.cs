using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Burner.Tests
{
    /// <summary>
    /// The program as Main joins it (view, model, controller), shown and connected to the device
    /// stand-in, with a driver that answers the dialogs it opens.
    /// </summary>
    public class App : IDisposable
    {
        private static readonly string savedData = File.ReadAllText("data/DataSaveFile.xml");
        private static readonly List<Exception> errors = new List<Exception>();

        public readonly UserInterfaceView View;
        public readonly ModelDLL Model;
        public readonly Controller Controller;
        public readonly DialogDriver Driver = new DialogDriver();

        static App()
        {
            Application.ThreadException += (sender, e) => errors.Add(e.Exception);
        }

        public App() : this(true)
        {
        }

        public App(bool connect)
        {
            errors.Clear();
            View = new UserInterfaceView();
            Model = new ModelDLL();
            Controller = new Controller(View, Model);
            View.setController(Controller);
            Model.setController(Controller);
            View.Show();
            if (connect)
            {
                Connect();
            }
        }

        /// <summary>
        /// What the view's connect timer does when the device is plugged in.
        /// </summary>
        public void Connect()
        {
            DLLCaller.CloseDevice();
            Invoke(View, "connectTimer_Tick", null, EventArgs.Empty);
            Pump(100);
        }

        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// A string of the program's language file.
        /// </summary>
        public static string Text(string key)
        {
            if (texts.Count == 0)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load("data/LanguageResFile.xml");
                foreach (System.Xml.XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    texts[node.Name] = node.InnerText;
                }
            }
            return texts[key];
        }

        public static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public ChipInformation Chip(string name)
        {
            return Model.chipInfoManage.getChipByName(name);
        }

        public string Tips
        {
            get { return Find<RichTextBox>("tipsRichTextBox").Text; }
        }

        public void ClearTips()
        {
            Find<RichTextBox>("tipsRichTextBox").Clear();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)View.Controls.Find(name, true)[0];
        }

        public string Node(string name)
        {
            return Find<TreeView>("tvInformation").Nodes.Find(name, true)[0].Text;
        }

        /// <summary>
        /// A menu item or tool bar button of the main window, by its designer name.
        /// </summary>
        public ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(View, name);
        }

        public void Click(string name)
        {
            Item(name).PerformClick();
            Pump(50);
        }

        /// <summary>
        /// Runs the window's messages, so that work the device threads queued on it is done.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }

        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return condition();
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Opens the HEX file as the user does, accepting the editor and the option form, and
        /// answers the download question.
        /// </summary>
        public void OpenFile(string hex, DialogResult download)
        {
            Driver.On<DataEditForm>(form => App.Press(form, "btnOK"));
            Driver.On<OptionForm>(form => App.Press(form, "okButton"));
            Driver.Answer(download);
            Controller.openFile(hex);
            Pump(50);
        }

        public void EditByte(int row, string column, string value, DialogResult download)
        {
            Driver.On<DataEditForm>(form =>
            {
                App.Control<DataGridView>(form, "dvData").Rows[row].Cells[column].Value = value;
                App.Press(form, "btnOK");
            });
            Driver.On<OptionForm>(form => App.Press(form, "okButton"));
            Driver.Answer(download);
            Click("dataEditButton");
        }

        /// <summary>
        /// Reads the chip into the buffer through the read button, accepting what the editor shows.
        /// </summary>
        public void ReadChip()
        {
            Driver.On<DataEditForm>(form => App.Press(form, "btnOK"));
            Driver.On<OptionForm>(form => App.Press(form, "okButton"));
            Click("readChipButton");
            Pump(50);
        }

        /// <summary>
        /// The buffer's data as the file holds it, read back through the program's own HEX writer.
        /// </summary>
        public string BufferHex()
        {
            return Model.getSaveDataString();
        }

        public void Dispose()
        {
            Pump(50);
            Driver.Dispose();
            View.Dispose();
            File.WriteAllText("data/DataSaveFile.xml", savedData);
            Assert.IsEmpty(Driver.Unanswered, "dialogs nobody answered");
            if (errors.Count > 0)
            {
                throw new AssertionException("the window raised: " + errors[0]);
            }
        }

        /// <summary>
        /// An Intel HEX file with the bytes at the byte address, 16 to a record, then the end record.
        /// </summary>
        public static string WriteHex(string name, int address, params byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i += 16)
            {
                byte[] chunk = data.Skip(i).Take(16).ToArray();
                sb.Append(Record(address + i, 0, chunk));
            }
            sb.Append(":00000001FF\r\n");
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        public static string Record(int address, int type, byte[] data)
        {
            List<byte> bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            bytes.AddRange(data);
            bytes.Add((byte)(-bytes.Sum(b => b) & 0xFF));
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2"))) + "\r\n";
        }
    }

    /// <summary>
    /// Answers the dialogs the program opens, from the window's own message loop: a handler queued
    /// for a form type acts on the next such form; a message box is recorded and answered with the
    /// next queued answer, or No. A form left unanswered for 5 s is closed and reported.
    /// </summary>
    public class DialogDriver : IDisposable
    {
        private static readonly Type messageBoxType = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        private static readonly Type fileDialogFormType = typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm");
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private readonly Dictionary<Form, DateTime> waiting = new Dictionary<Form, DateTime>();
        private readonly HashSet<Form> handled = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Unanswered = new List<string>();

        public DialogDriver()
        {
            timer.Interval = 30;
            timer.Tick += tick;
            timer.Start();
        }

        public void On<T>(Action<T> action) where T : Form
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), form => action((T)form)));
        }

        /// <summary>
        /// Types the path into the next open or save file dialog and presses its button.
        /// </summary>
        public void ChooseFile(string path)
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(fileDialogFormType, form =>
            {
                FileDialog dialog = (FileDialog)fileDialogFormType.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            }));
        }

        public void Answer(params DialogResult[] results)
        {
            foreach (DialogResult result in results)
            {
                answers.Enqueue(result);
            }
        }

        public void AssertDone()
        {
            Assert.IsEmpty(handlers.Select(h => h.Key.Name).ToList(), "dialogs that never opened");
            Assert.IsEmpty(Unanswered, "dialogs nobody answered");
        }

        private void tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Visible || handled.Contains(form) || form is UserInterfaceView || form is ThreadWaitForm || form is CallbackWaitForm)
                {
                    continue;
                }
                if (form.GetType() == messageBoxType)
                {
                    handled.Add(form);
                    Messages.Add((string)messageBoxType.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.No;
                    continue;
                }
                int index = handlers.FindIndex(h => h.Key == form.GetType());
                if (index >= 0)
                {
                    Action<Form> action = handlers[index].Value;
                    handlers.RemoveAt(index);
                    handled.Add(form);
                    waiting[form] = DateTime.Now;
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            action(form);
                        }
                        catch (Exception ex)
                        {
                            Unanswered.Add(form.GetType().Name + ": " + ex.Message);
                            form.DialogResult = DialogResult.Cancel;
                        }
                    });
                    continue;
                }
                if (!waiting.ContainsKey(form))
                {
                    waiting[form] = DateTime.Now;
                }
                else if (DateTime.Now - waiting[form] > TimeSpan.FromSeconds(5))
                {
                    handled.Add(form);
                    Unanswered.Add(form.GetType().Name);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
            // A handled dialog that is still open long after is closed, so that no test hangs.
            foreach (Form form in waiting.Keys.Where(f => handled.Contains(f) && f.Visible && DateTime.Now - waiting[f] > TimeSpan.FromSeconds(10)).ToArray())
            {
                waiting.Remove(form);
                Unanswered.Add(form.GetType().Name + " left open");
                form.DialogResult = DialogResult.Cancel;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
