using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientValidationTool.Business;

namespace ClientValidationTool.Tests
{
    /// <summary>
    /// Shows a real ValidationForm, as Program does, and drives it through its designer's
    /// controls. Dialogs that a job opens are answered from a WinForms timer on this thread.
    /// </summary>
    public class FormDriver : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly ValidationForm Form;
        public readonly List<string> Messages = new List<string>();

        public FormDriver()
        {
            Form = new ValidationForm();
            AnsweringMessageBoxes(() =>
            {
                Form.Show();
                Application.DoEvents();
            });
        }

        public T Get<T>(string name)
        {
            return (T)typeof(ValidationForm).GetField(name, Private).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(ValidationForm).GetMethod(method, Private).Invoke(Form, args);
        }

        public List<ErrorResult> Listed
        {
            get { return (List<ErrorResult>)Get<DataGridView>("gdvErrors").DataSource ?? new List<ErrorResult>(); }
        }

        public int[] ListedCodes
        {
            get { return Listed.Select(r => r.ErrorCode).ToArray(); }
        }

        /// <summary>
        /// Clicks the button, answering any message box that it shows.
        /// </summary>
        public void Click(string button)
        {
            AnsweringMessageBoxes(Get<Button>(button).PerformClick);
        }

        /// <summary>
        /// Types the path and clicks Validate, answering any message box, until the worker is done.
        /// </summary>
        public void Validate(string path)
        {
            Get<TextBox>("txtFilePath").Text = path;
            Button validate = Get<Button>("btnValidate");
            AnsweringMessageBoxes(() =>
            {
                validate.PerformClick();
                DateTime end = DateTime.Now.AddSeconds(30);
                while (!validate.Enabled && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
            if (!validate.Enabled) throw new TimeoutException("validation did not finish");
        }

        /// <summary>
        /// Runs the action while a timer answers the file dialog with the path. The dialog opens in
        /// the path's folder, as Mono's would otherwise open in its last folder, which may be gone.
        /// </summary>
        public void AnswerFileDialog(string dialogField, string path, Action action)
        {
            FileDialog dialog = Get<FileDialog>(dialogField);
            dialog.InitialDirectory = Path.GetDirectoryName(path);
            Answering(() =>
            {
                Form dialogForm = (Form)FileDialogField("form").GetValue(dialog);
                if (!dialogForm.Visible) return false;
                ((ComboBox)FileDialogField("fileNameComboBox").GetValue(dialog)).Text = path;
                ((Button)FileDialogField("openSaveButton").GetValue(dialog)).PerformClick();
                return true;
            }, action);
        }

        /// <summary>
        /// Runs the action while a timer closes the first form that it opens, and returns it.
        /// </summary>
        public Form CatchDialog(Action action)
        {
            Form caught = null;
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Answering(() =>
            {
                caught = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (caught == null) return false;
                caught.Close();
                return true;
            }, action);
            return caught;
        }

        static FieldInfo FileDialogField(string name)
        {
            return typeof(FileDialog).GetField(name, Private);
        }

        /// <summary>
        /// Runs the action while a timer records the caption and text of each message box, from
        /// whichever thread shows it, and closes it.
        /// </summary>
        void AnsweringMessageBoxes(Action action)
        {
            HashSet<Form> answered = new HashSet<Form>();
            Answering(() =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToList())
                {
                    Messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", Private).GetValue(box));
                    box.BeginInvoke(new MethodInvoker(box.Close));
                }
                return false;
            }, action);
        }

        static void Answering(Func<bool> tryAnswer, Action action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (tryAnswer()) timer.Stop();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
