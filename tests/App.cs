using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IE_Proxy_Switch.Tests
{
    /// <summary>
    /// A Form1 started as Program.Main starts it, driven as a user drives it. Modal dialogs are
    /// answered by the steps given to Answer; one that comes with no step left is closed.
    /// </summary>
    class App : IDisposable
    {
        public const string Settings = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        public static readonly string ProxiesFile = Path.Combine(Application.StartupPath, "proxies.txt");
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Form1 Form;
        public readonly List<string> Said = new List<string>();
        readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
        Form answered;

        /// <summary>
        /// Writes proxies.txt (deletes it when null), leaves a proxy enabled in the registry, and
        /// starts the window.
        /// </summary>
        public App(string proxies)
        {
            if (proxies == null)
                File.Delete(ProxiesFile);
            else
                File.WriteAllText(ProxiesFile, proxies);
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Settings);
            key.SetValue("ProxyEnable", 1);
            key.SetValue("ProxyServer", "left.over:1");
            answerer.Tick += Answerer_Tick;
            answerer.Start();
            Form = new Form1();
            Form.Show();
            Pump(() => false, 200);
        }

        void Answerer_Tick(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null || top == answered)
                return;
            answered = top;
            FieldInfo text = top.GetType().GetField("msgbox_text", Private);
            if (text != null)
                Said.Add((string)text.GetValue(top));
            Action<Form> step = steps.Count > 0 ? steps.Dequeue() : f => f.Close();
            // A step that does not fit the dialog closes it, so that the test fails and never waits.
            top.BeginInvoke((MethodInvoker)delegate
            {
                try { step(top); }
                catch (Exception) { top.Close(); }
            });
        }

        public void Answer(params Action<Form>[] answers)
        {
            foreach (Action<Form> answer in answers)
                steps.Enqueue(answer);
        }

        public static Action<Form> Press(string text)
        {
            return f => Find<Button>(f, b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static Action<Form> Fill(string name, string ip, string port, string button)
        {
            return f =>
            {
                Get<TextBox>(f, "textBox1").Text = name;
                Get<TextBox>(f, "textBox2").Text = ip;
                Get<TextBox>(f, "textBox3").Text = port;
                Press(button)(f);
            };
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T t = c as T;
                T found = t != null && match(t) ? t : Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        public T Get<T>(string field)
        {
            return Get<T>(Form, field);
        }

        /// <summary>
        /// A click on one of the window's buttons.
        /// </summary>
        public void Click(string button)
        {
            Call(Get<Control>(button), "OnClick", EventArgs.Empty);
            Pump(() => false, 100);
        }

        public void Menu(string item)
        {
            Get<ToolStripMenuItem>(item).PerformClick();
            Pump(() => false, 100);
        }

        public void Select(string name)
        {
            Get<ComboBox>("comboBox1").SelectedItem = name;
        }

        public string[] Items
        {
            get { return Get<ComboBox>("comboBox1").Items.Cast<object>().Select(i => i.ToString()).ToArray(); }
        }

        public string Selected
        {
            get { return Get<ComboBox>("comboBox1").SelectedItem.ToString(); }
        }

        public string Status
        {
            get { return Form.StatusBar.BarItems[1].BarItemText; }
        }

        public static object Setting(string name)
        {
            return Registry.CurrentUser.OpenSubKey(Settings).GetValue(name);
        }

        /// <summary>
        /// Runs the message loop until done is true or ms have passed, and returns done().
        /// </summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Form.Close();
            Form.Dispose();
            answerer.Dispose();
        }
    }
}
