using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IE_Proxy_Switch.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void Start_ListsNoneThenSortedProxiesAndDisablesTheProxy()
        {
            using (App app = new App("work;10.0.0.2;3128\r\nbroken line\nhome;10.0.0.1;8080\nx;y;z;w\n"))
            {
                Assert.Equal("IE Proxy Switch", app.Form.Text);
                Assert.Equal(new[] { "None", "home", "work" }, app.Items);
                Assert.Equal("None", app.Selected);
                Assert.Equal(0, App.Setting("ProxyEnable"));
                Assert.Equal("None", app.Status);
            }
            using (App app = new App(null))
            {
                Assert.Equal(new[] { "None" }, app.Items);
                Assert.Equal("", File.ReadAllText(App.ProxiesFile));
            }
        }

        [Fact]
        public void Add_AppendsTheProxyAndSavesItAtTheNextSave()
        {
            using (App app = new App("work;10.0.0.2;3128\n"))
            {
                app.Answer(App.Fill(" home ", "10.0.0.1", "8080", "OK"));
                app.Click("vistaButton1");
                Assert.Equal(new[] { "None", "work", "home" }, app.Items);
                Assert.Equal("work;10.0.0.2;3128\n", File.ReadAllText(App.ProxiesFile));
                app.Form.Close();
                Assert.Equal("work;10.0.0.2;3128\nhome;10.0.0.1;8080\n", File.ReadAllText(App.ProxiesFile));
            }
        }

        [Fact]
        public void Edit_ReplacesTheProxyAndSavesAtOnce()
        {
            using (App app = new App("home;10.0.0.1;8080\nwork;10.0.0.2;3128\n"))
            {
                string shown = null;
                app.Select("work");
                app.Answer(f => { shown = App.Get<TextBox>(f, "textBox1").Text + " " + App.Get<TextBox>(f, "textBox2").Text; App.Fill("alpha", "10.0.0.3", "8000", "OK")(f); });
                app.Click("vistaButton3");
                Assert.Equal("work 10.0.0.2", shown);
                Assert.Equal(new[] { "None", "alpha", "home" }, app.Items);
                Assert.Equal("home;10.0.0.1;8080\nalpha;10.0.0.3;8000\n", File.ReadAllText(App.ProxiesFile));
            }
        }

        [Fact]
        public void Delete_RemovesTheProxyAndSavesAtOnce()
        {
            using (App app = new App("home;10.0.0.1;8080\nwork;10.0.0.2;3128\n"))
            {
                app.Select("home");
                app.Answer(App.Press("Yes"));
                app.Click("vistaButton2");
                Assert.Equal(new[] { "Delete: home?" }, app.Said);
                Assert.Equal(new[] { "None", "work" }, app.Items);
                Assert.Equal("work;10.0.0.2;3128\n", File.ReadAllText(App.ProxiesFile));
            }
        }

        [Fact]
        public void Apply_SetsTheProxyAndNoneOrTheTrayMenuDisablesIt()
        {
            using (App app = new App("home;10.0.0.1;8080\n"))
            {
                app.Select("home");
                app.Click("vistaButton4");
                Assert.Equal(1, App.Setting("ProxyEnable"));
                Assert.Equal("10.0.0.1:8080", App.Setting("ProxyServer"));
                Assert.Equal("10.0.0.1:8080", app.Status);
                app.Select("None");
                app.Click("vistaButton4");
                Assert.Equal(0, App.Setting("ProxyEnable"));
                Assert.Equal("None", app.Status);
                app.Select("home");
                app.Click("vistaButton4");
                app.Menu("disableProxyToolStripMenuItem");
                Assert.Equal(0, App.Setting("ProxyEnable"));
                Assert.Equal("None", app.Status);
            }
        }

        [Fact]
        public void Tray_MinimisingShowsThePopupAndItsTextOrOpenBringsTheWindowBack()
        {
            using (App app = new App("home;10.0.0.1;8080\n"))
            {
                app.Select("home");
                app.Click("vistaButton4");
                TaskbarNotifier popup = app.Get<TaskbarNotifier>("taskbarNotifier1");
                NotifyIcon tray = app.Get<NotifyIcon>("notifyIcon1");
                Func<bool> minimised = () => app.Form.WindowState == FormWindowState.Minimized && popup.Visible && tray.Visible;
                // Under Mono, Form.Visible stays false once the hidden window is shown again, and a
                // late SizeChanged may show the tray icon again: the window state tells what is seen.
                Func<bool> back = () => app.Form.WindowState == FormWindowState.Normal;
                // The pointer stays off the pop-up, which would keep it shown.
                Cursor.Position = new System.Drawing.Point(0, 0);
                app.Form.WindowState = FormWindowState.Minimized;
                Assert.True(App.Pump(() => !app.Form.Visible && minimised(), 5000));
                Assert.EndsWith("Proxy: 10.0.0.1:8080", App.Get<string>(popup, "contentText"));
                App.Call(popup, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, popup.ContentRectangle.X + 5, popup.ContentRectangle.Bottom - 5, 0));
                Assert.True(App.Pump(back, 5000));

                app.Form.WindowState = FormWindowState.Minimized;
                Assert.True(App.Pump(minimised, 5000));
                Assert.True(App.Pump(() => !popup.Visible, 5000));
                app.Menu("toolStripMenuItem2");
                Assert.True(App.Pump(back, 5000));
            }
        }

        [Fact]
        public void HomePage_StartsTheBrowserThatTheRegistryNames()
        {
            string page = Path.Combine(Path.GetTempPath(), "ie-proxy-switch-page.txt");
            string browser = Path.Combine(Path.GetTempPath(), "ie-proxy-switch-browser");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + page + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            const string openCommand = @"htmlfile\shell\open\command";
            RegistryKey command = Registry.ClassesRoot.CreateSubKey(openCommand);
            Func<bool> opened = () => File.Exists(page) && File.ReadAllText(page) != "";
            object before = command.GetValue(null);
            command.SetValue("", "\"" + browser + "\" %1");
            try
            {
                using (App app = new App(""))
                {
                    Action clickHome = () => App.Call(app.Form, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, app.Form.ClientSize.Width - 16, 20, 0));
                    File.Delete(page);
                    clickHome();
                    Assert.True(App.Pump(opened, 5000));
                    Assert.Equal("http://publisher.example/ie-proxy-switcher/\n", File.ReadAllText(page));
                    File.Delete(page);
                    app.Menu("aboutToolStripMenuItem");
                    Assert.True(App.Pump(opened, 5000));
                    // An unquoted command names the browser by its first word; with no command
                    // registered there is nothing to start, and neither click fails.
                    command.SetValue("", browser + " %1");
                    File.Delete(page);
                    clickHome();
                    Assert.True(App.Pump(opened, 5000));
                    Registry.ClassesRoot.DeleteSubKeyTree(openCommand);
                    clickHome();
                    app.Menu("aboutToolStripMenuItem");
                }
            }
            finally
            {
                if (before != null)
                    Registry.ClassesRoot.CreateSubKey(openCommand).SetValue("", before);
            }
        }

        [Fact]
        public void Exit_SavesTheListAndDisablesTheProxy()
        {
            using (App app = new App("work;10.0.0.2;3128\nbroken\nhome;10.0.0.1;8080\n"))
            {
                app.Select("home");
                app.Click("vistaButton4");
                app.Menu("toolStripMenuItem1");
                Assert.True(app.Form.IsDisposed);
                Assert.Equal("home;10.0.0.1;8080\nwork;10.0.0.2;3128\n", File.ReadAllText(App.ProxiesFile));
                Assert.Equal(0, App.Setting("ProxyEnable"));
            }
        }

        [Fact]
        public void AddEditDialog_RefusesAnEmptyFieldAndAKnownNameAndStaysOpen()
        {
            using (App app = new App("home;10.0.0.1;8080\n"))
            {
                app.Answer(App.Fill("lab", " ", "8000", "OK"), App.Press("OK"),
                    App.Fill(" home ", "10.0.0.3", "8000", "OK"), App.Press("OK"), App.Press("Cancel"));
                app.Click("vistaButton1");
                Assert.Equal(new[] { "IP is empty!", "The name home is already in the list!" }, app.Said);
                Assert.Equal(new[] { "None", "home" }, app.Items);
            }
        }

        [Fact]
        public void Edit_OfNoneIsRefusedAndOfTheActiveProxyAsksToDisableIt()
        {
            using (App app = new App("home;10.0.0.1;8080\nwork;10.0.0.2;3128\n"))
            {
                app.Select("None");
                app.Click("vistaButton3");
                app.Select("home");
                app.Click("vistaButton4");
                app.Answer(App.Press("No"));
                app.Click("vistaButton3");
                Assert.Equal(1, App.Setting("ProxyEnable"));
                Assert.Equal(2, app.Said.Count);
                app.Answer(App.Press("Yes"), App.Fill("home", "10.0.0.9", "8080", "OK"));
                app.Click("vistaButton3");
                Assert.Equal(0, App.Setting("ProxyEnable"));
                Assert.Equal("None", app.Status);
                Assert.Equal("You must select proxy to edit!", app.Said[0]);
                Assert.StartsWith("You Can't edit an activated proxy!", app.Said[2]);
                Assert.Equal("work;10.0.0.2;3128\nhome;10.0.0.9;8080\n", File.ReadAllText(App.ProxiesFile));
            }
        }

        [Fact]
        public void Delete_OfTheActiveProxyDisablesItFirst()
        {
            using (App app = new App("home;10.0.0.1;8080\nwork;10.0.0.2;3128\n"))
            {
                app.Select("home");
                app.Click("vistaButton4");
                app.Select("work");
                app.Answer(App.Press("Yes"));
                app.Click("vistaButton2");
                Assert.Equal("home", app.Selected);
                Assert.Equal(1, App.Setting("ProxyEnable"));
                app.Answer(App.Press("Yes"));
                app.Click("vistaButton2");
                Assert.Equal(0, App.Setting("ProxyEnable"));
                Assert.Equal("None", app.Status);
                Assert.Equal(new[] { "None" }, app.Items);
                Assert.Equal("", File.ReadAllText(App.ProxiesFile));
            }
        }

        [Fact]
        public void Switch_WithoutTheSettingsKeyAsksToQuit()
        {
            using (App app = new App("home;10.0.0.1;8080\n"))
            {
                Registry.CurrentUser.DeleteSubKeyTree(App.Settings);
                try
                {
                    app.Select("home");
                    app.Answer(App.Press("No"));
                    app.Click("vistaButton4");
                    Assert.StartsWith("Fail to switch proxy!!", Assert.Single(app.Said));
                    Assert.True(app.Form.Visible);
                    app.Answer(App.Press("Yes"), App.Press("No"));
                    app.Click("vistaButton4");
                    Assert.True(app.Form.IsDisposed);
                }
                finally
                {
                    Registry.CurrentUser.CreateSubKey(App.Settings);
                }
            }
        }
    }
}
