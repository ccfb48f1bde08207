/*
 * Keeps a list of named proxies in a text file beside the executable, shows them in a combo box
 * under a leading "None" entry, and applies the chosen one to the current user's Internet Settings
 * registry key. After each registry change it calls InternetSetOption so WinINet reloads its
 * settings. listOfP holds the entries, currentProxyWork holds the active one (or null), and the
 * second status-bar item shows its address. The constructor turns the proxy off, Load reads the
 * file, the Add, Edit and Delete buttons change listOfP through FRMaddEdit, and closing rewrites
 * the file and turns the proxy off again. Minimizing hides the form to the tray and shows a popup
 * with the current proxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using XCoolForm; 

namespace IE_Proxy_Switch
{
    public partial class Form1 : XCoolForm.XCoolForm
    {
        /// <summary>
        /// P/Invoke into WinINet; it is called here only with null handles and buffers, to
        /// broadcast that the proxy settings changed.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, EntryPoint = "InternetSetOption")]
        public static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
        
        /// <summary>
        /// Popup shown near the tray on minimize and on tray-icon hover; it is configured once by
        /// initTrayBar.
        /// </summary>
        private TaskbarNotifier taskbarNotifier1 = new TaskbarNotifier();
        /// <summary>
        /// In-memory proxy list; it is the source for the combo box names, for the name lookups,
        /// and for every rewrite of the file.
        /// </summary>
        private List<proxyNport> listOfP = new List<proxyNport>();
        /// <summary>
        /// The proxy this form last applied; removeProxySetting sets it to null, and the tray texts
        /// print "None" in that case.
        /// </summary>
        private proxyNport currentProxyWork = new proxyNport();
        /// <summary>
        /// Resolved against Application.StartupPath each time it is used, so the list lives next to
        /// the executable.
        /// </summary>
        private string prxFileName = "proxies.txt";
        /// <summary>
        /// Counts browser navigations since the last timer tick; webBrowser1_Navigating reads it.
        /// </summary>
        private int navCount = 0;

        public Form1()
        { 
            InitializeComponent();
            // Status item 0 is a fixed caption, and item 1 is the live value that switchToProxy
            // and removeProxySetting overwrite.
            TitleBar.TitleBarCaption = "IE Proxy Switch";
           
            MenuIcon = global::IE_Proxy_Switch.Properties.Resources.IcoImage.GetThumbnailImage(30, 25, null, IntPtr.Zero);
            
            XCoolForm.XStatusBar.XBarItem bar1 = new XCoolForm.XStatusBar.XBarItem();
            XCoolForm.XStatusBar.XBarItem bar2 = new XCoolForm.XStatusBar.XBarItem();
            StatusBar.BarItems.Add(bar1);
            StatusBar.BarItems.Add(bar2);
            
            StatusBar.BarItems[0].BarItemFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 8f);
            StatusBar.BarItems[0].ItemFontColor = System.Drawing.Color.Red;
            StatusBar.BarItems[0].BarItemText = "Current Proxy";

            StatusBar.BarItems[1].BarItemFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 8f);
            StatusBar.BarItems[1].ItemFontColor = System.Drawing.Color.Red;
            StatusBar.BarItems[1].BarItemText = "None";
            // Widened so an address such as "host:8080" fits after "None".
            StatusBar.BarItems[1].ItemWidth += 30;
            
            //initialize title bar buttons
            IconHolder.HolderButtons.Add(new XCoolForm.XTitleBarIconHolder.XHolderButton(global::IE_Proxy_Switch.Properties.Resources.B_B_Home.GetThumbnailImage(20, 20, null, IntPtr.Zero), ""));//B_B_home
            // This holder button is the only one added, so index 0 in
            // frmCoolForm_XCoolFormHolderButtonClick always refers to it.
            IconHolder.HolderButtons[0].FrameAlpha = 0;
            IconHolder.HolderButtons[0].XHolderButtonDescription = "Home page";
            
            XCoolFormHolderButtonClick +=new XCoolFormHolderButtonClickHandler(frmCoolForm_XCoolFormHolderButtonClick);
            //Trey
            notifyIcon1.Visible = false;

            // Runs after the status items exist, because removeProxySetting writes BarItems[1];
            // called earlier, its catch would show the failure dialog instead. It starts every
            // session with the proxy disabled and currentProxyWork null.
            removeProxySetting();

            initTrayBar(taskbarNotifier1);
            timer1.Start();
        }
        private void frmCoolForm_XCoolFormHolderButtonClick(XCoolFormHolderButtonClickArgs e)
        {
            // Starts the default browser on the project page; when no browser command is
            // registered, nothing is started.
            if (e.ButtonIndex == 0)//Home page
            {
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = GetDefaultBrowserPath();
                myProcess.StartInfo.Arguments = @"http://publisher.example/ie-proxy-switcher/";
                if (!string.IsNullOrEmpty(myProcess.StartInfo.FileName))
                    myProcess.Start();
            }
        }
        /// <summary>
        /// Opens the Internet Options applet hidden, then sends Alt+L, Enter and Escape to it as
        /// keystrokes; the sleeps give the dialog time to appear before each key.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Process p =new Process();
            p.StartInfo.FileName = @"C:\WINDOWS\\system32\\RunDll32.exe"; 
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.Arguments = @"shell32.dll,Control_RunDLL inetcpl.cpl,Internet,4";
            p.Start();
            System.Threading.Thread.Sleep(500);
            System.Windows.Forms.SendKeys.SendWait("%L");
            System.Threading.Thread.Sleep(500);
            System.Windows.Forms.SendKeys.SendWait("~");
            System.Threading.Thread.Sleep(100);
            System.Windows.Forms.SendKeys.SendWait("{ESC}");
        }
        /// <summary>
        /// Fills listOfP and the combo box from the file, whose lines read "name;ip;port". It
        /// returns false only after an exception, and by then it has already shown a message and
        /// asked the application to exit.
        /// </summary>
        private bool initListOfProxy() 
        {
            string toLoad ="";
            try
            {
                if (File.Exists(Application.StartupPath + "\\" + prxFileName))
                {
                    toLoad = File.ReadAllText(Application.StartupPath + "\\" + prxFileName);
                }
                else 
                {
                    // A missing file is created empty, so the list starts with only "None" and the
                    // next saveConfig has a file to overwrite.
                    File.Create(Application.StartupPath + "\\" + prxFileName).Close();
                    comboBox1.Items.Add("None");
                    comboBox1.SelectedItem = "None";
                    return true;
                }
                
                if (toLoad.Trim() != "")
                { 
                   char[] sep =new char[]{'\n'};
                   // Lines keep any trailing '\r' here; the Trim below strips it before the ';'
                   // split.
                   string[] tmpArr =toLoad.Split(sep);//get list of Proxy with Name,IP,Port
                   // Sorting whole lines puts entries in name order, because the name is the first
                   // field.
                   Array.Sort(tmpArr);
                   foreach(string line in tmpArr)
                   {
                       sep =new char[]{';'};
                       string[] temp = line.Trim().Split(sep);
                       // Lines that do not split into exactly three fields are skipped, including
                       // blank lines; for example "Work;host;8080" becomes name "Work", IP "host",
                       // port "8080".
                       if(temp.Length == 3)
                       { 
                           listOfP.Add(new proxyNport(temp[0].Trim(),temp[1].Trim(),temp[2].Trim()));
                       } 
                   }
                }
                //insert to from
                comboBox1.Items.Add("None");
                foreach(proxyNport prx in listOfP)
                {
                    comboBox1.Items.Add(prx.name);
                }
                comboBox1.SelectedItem = "None";
                return true;
            }
            catch 
            {
                MessageBox.Show("Failed to create file " + System.Windows.Forms.Application.StartupPath + "\\" + prxFileName + "\nPlease check your permissions on the folder");
                System.Windows.Forms.Application.Exit();
                return false;
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Closing here covers the case where reading or creating the file failed.
            if (!initListOfProxy())
                this.Close();
        }
        private void initTrayBar(TaskbarNotifier bar)
        { 
            // The bar parameter and taskbarNotifier1 are the same object for the only caller, so
            // the mix of the two names configures one popup.
            bar.CloseClickable = true;
            bar.TitleClickable = true;
            bar.ContentClickable = true;
            bar.EnableSelectionRectangle = true;
            bar.ReShowOnMouseOver = true;
            bar.SetBackgroundBitmap(global::IE_Proxy_Switch.Properties.Resources.bar, Color.FromArgb(255, 0, 255));
            bar.SetCloseBitmap(global::IE_Proxy_Switch.Properties.Resources.close, Color.FromArgb(255, 0, 255), new Point(170, 10));
            taskbarNotifier1.TitleRectangle = new Rectangle(35, 5, 190, 25);
            taskbarNotifier1.ContentRectangle = new Rectangle(2, 22, 190, 40);
            taskbarNotifier1.TitleClick += new EventHandler(TitleClick);
            taskbarNotifier1.ContentClick += new EventHandler(ContentClick);
        }

        private void TitleClick(object obj, EventArgs ea)
        {
        }

        /// <summary>
        /// Clicking the popup's text restores the window from the tray, the same as the Open menu
        /// item.
        /// </summary>
        private void ContentClick(object obj, EventArgs ea)
        {
            this.BringToFront();
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Apply button: "None" turns the proxy off; any other name is looked up in listOfP and
        /// applied.
        /// </summary>
        private void vistaButton4_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem != null)
            { 
                if (comboBox1.SelectedItem.ToString() == "None")
                { 
                    removeProxySetting();
                }
                else 
                { 
                    switchToProxy();
                }
            }
        }
        private void switchToProxy()
        { 
            proxyNport toWork = null;
            // The first entry whose trimmed name equals the combo text wins; if nothing matches,
            // nothing changes.
            foreach (proxyNport prx in listOfP)
            {
                if (prx.name.Trim() == comboBox1.SelectedItem.ToString())
                { 
                   toWork = prx;
                   break;
                }
            }
            if (toWork != null)
            {
                // Set before the registry write, so it stays on the new entry even when the write
                // fails.
                currentProxyWork = toWork;
                // For example, IP "host" and port "8080" become "host:8080", the form the
                // ProxyServer value takes.
                string IP = toWork.proxyIP.Trim() + ":" + toWork.port.Trim();
                try
                {
                    //handle registry
                    RegistryKey mRegK = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true);
                    mRegK.SetValue("ProxyEnable", 0x00000001);
                    mRegK.SetValue("ProxyServer", IP);
                    mRegK.Close();

                    StatusBar.BarItems[1].BarItemText = IP;

                    this.Refresh();

                    // SETTINGS_CHANGED is sent first and REFRESH second, so running WinINet
                    // clients reload the values just written.
                    InternetSetOption(IntPtr.Zero, 39 /*INTERNET_OPTION_SETTINGS_CHANGED*/, IntPtr.Zero, 0);
                    InternetSetOption(IntPtr.Zero, 37 /*INTERNET_OPTION_REFRESH*/, IntPtr.Zero, 0);
                }
                catch
                {
                    errorSwithProxyMessage();
                }
            }
        }
        private void removeProxySetting()
        {
            try
            {
                // Only ProxyEnable is cleared; the last ProxyServer value stays in the registry.
                RegistryKey mRegK = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true);

                mRegK.SetValue("ProxyEnable", 0x00000000);
                mRegK.Close();

                StatusBar.BarItems[1].BarItemText = "None";
                // Reached only after the registry write succeeds; on failure, currentProxyWork
                // keeps its old value.
                currentProxyWork = null;
                this.Refresh();

                InternetSetOption(IntPtr.Zero, 39 /*INTERNET_OPTION_SETTINGS_CHANGED*/, IntPtr.Zero, 0);
                InternetSetOption(IntPtr.Zero, 37 /*INTERNET_OPTION_REFRESH*/, IntPtr.Zero, 0);
            }
            catch
            {
                errorSwithProxyMessage();
            }
        }
        /// <summary>
        /// Shared failure dialog for both registry paths: Yes closes the form, which runs
        /// Form1_FormClosing; No and Cancel both leave everything as it is.
        /// </summary>
        private void errorSwithProxyMessage()
        {
            DialogResult rslt = MessageBox.Show("Fail to switch proxy!!.\nDo you want to quit the application?",""
                ,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Error);
            if (rslt == System.Windows.Forms.DialogResult.Yes)
            {
                this.Close();
            }
            else if (rslt == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            else if (rslt == DialogResult.No)
            {
                //do nothing
            }
        }
        /// <summary>
        /// Minimizing hides the form and replaces it with the tray icon and a popup naming the
        /// active proxy, or "None".
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon1.Visible = true;
                //do to trey
                string message="";
                if(currentProxyWork == null)
                {
                    message = "Current Proxy: None";
                }
                else 
                {
                    message = "Currnet Proxy: " + currentProxyWork.proxyIP + ":" + currentProxyWork.port;
                }
                taskbarNotifier1.Show("IE Proxy Switch",message, 500, 2000, 500);
            }
        }

        /// <summary>
        /// Restores from the tray, and also dismisses a popup that may still be showing.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            notifyIcon1.Visible = false;
            taskbarNotifier1.Hide();
            this.BringToFront();
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// Hovering the tray icon re-shows the popup with the current proxy.
        /// </summary>
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            string message = "";
            if (currentProxyWork == null)
            {
                message = "Current Proxy: None";
            }
            else
            {
                message = "Currnet Proxy: " + currentProxyWork.proxyIP + ":" + currentProxyWork.port;
            }
            taskbarNotifier1.Show("IE Proxy Switch", message, 500, 2000, 500); 
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void disableProxyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            removeProxySetting();
        }
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hover popups are suppressed while the tray menu is open; removing a new delegate
            // instance works because delegates compare equal by target and method.
            notifyIcon1.MouseMove -= new MouseEventHandler(notifyIcon1_MouseMove);
        }

        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Restores the hover handler that Opening removed, so each open and close pair leaves
            // exactly one subscription.
            notifyIcon1.MouseMove += new MouseEventHandler(notifyIcon1_MouseMove);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Show();
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
        }
        /// <summary>
        /// Each exit writes the list back and then switches the proxy off, so the setting never
        /// outlives the application.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //save config
            notifyIcon1.Visible = false;
            saveConfig();
            removeProxySetting();
        }
        /// <summary>
        /// Rewrites the whole file from listOfP in the format initListOfProxy reads; CreateText
        /// overwrites it, and an empty list leaves an empty file.
        /// </summary>
        private void saveConfig()
        {
            string toSave ="";
            foreach (proxyNport prx in listOfP)
            {
                toSave += prx.name + ";" + prx.proxyIP + ";" + prx.port + "\n";
            }
            FileInfo cf = new FileInfo(Application.StartupPath + "\\" + prxFileName);
            StreamWriter sw =cf.CreateText();
            sw.Write(toSave);
            sw.Close();
        }

        /// <summary>
        /// Delete button: "None" is ignored, and any other selection goes through removeITEM.
        /// </summary>
        private void vistaButton2_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem != null)
            {
                if (comboBox1.SelectedItem.ToString() != "None")
                {
                    removeITEM(comboBox1.SelectedItem.ToString());
                }
            }
        }
        /// <summary>
        /// Removes one entry from both the combo box and listOfP after a Yes answer, then saves. If
        /// it is the active proxy, the proxy is turned off first and "None" is selected; otherwise
        /// the active proxy's name, or "None", stays selected.
        /// </summary>
        private void removeITEM(string item)
        {
            proxyNport prxItem =null;
            foreach (proxyNport prx in listOfP)
            {
                if (prx.name.Trim() == item.Trim())
                {
                    prxItem = prx;
                    break;
                }
            }
            if (prxItem!= null)
            {
                DialogResult rslt = MessageBox.Show("Delete: " + prxItem.name + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question
                    , MessageBoxDefaultButton.Button1);
                if (rslt == System.Windows.Forms.DialogResult.Yes)
                {
                    if (currentProxyWork != null)
                    {
                        if (currentProxyWork.name == prxItem.name)
                        {
                            removeProxySetting();
                            comboBox1.Items.Remove(item);
                            comboBox1.SelectedItem = "None";
                            listOfP.Remove(prxItem);
                        }
                        else
                        {
                            comboBox1.Items.Remove(item);
                            comboBox1.SelectedItem = currentProxyWork.name;
                            listOfP.Remove(prxItem);
                        }
                    }
                    else 
                    {
                        comboBox1.Items.Remove(item);
                        comboBox1.SelectedItem = "None";
                        listOfP.Remove(prxItem);
                    }
                    saveConfig();
                }
            }
        }
        /// <summary>
        /// Edits the selected entry through FRMaddEdit and returns true only when the dialog
        /// produced a replacement. A null SelectedItem is ruled out by the caller,
        /// vistaButton3_Click.
        /// </summary>
        private bool editProxy()
        {
            if (comboBox1.Items == null)
                return false;
            if (comboBox1.SelectedItem.ToString() == "None")
                return false;
            // An active entry can be edited only after the user agrees to disable it; No or Cancel
            // aborts the edit.
            if (currentProxyWork != null)
            {
                if (comboBox1.SelectedItem.ToString().Trim() == currentProxyWork.name.Trim())
                {
                    DialogResult rt = MessageBox.Show("You Can't edit an activated proxy!\nDo you want to dis-activate this proxy?"
                        , "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (rt == System.Windows.Forms.DialogResult.Yes)
                    {
                        removeProxySetting();
                    }
                    else 
                    {
                        return false; 
                    }
                }
            }
            proxyNport prx = null;
            foreach (proxyNport proxy in listOfP)
            {
                if (proxy.name.Trim() == comboBox1.SelectedItem.ToString().Trim())
                {
                    prx = proxy;
                    break;
                }
            }
            if (prx == null) return false;
            // prx leaves listOfP while the dialog is open, so the dialog receives the other
            // entries without the one being edited.
            listOfP.Remove(prx);
            
            FRMaddEdit item = new FRMaddEdit(listOfP,prx);
            item.ShowDialog();
            // A null toDef means the dialog was dismissed, so the original entry is put back and
            // nothing is saved.
            if (item.toDef == null)
            {
                listOfP.Add(prx);
                return false;
            }
            else
            {
                // The replacement goes into the list and the combo box is rebuilt with "None"
                // first and the names sorted, since the name may have changed.
                listOfP.Add(item.toDef);
                List<string> lst = new List<string>();
                foreach (proxyNport p in listOfP)
                {
                    lst.Add(p.name);
                }
                lst.Sort();
                comboBox1.Items.Clear();
                comboBox1.Items.Add("None");
                foreach (string s in lst)
                {
                    comboBox1.Items.Add(s);
                }
                
                // If the edited entry was active it was disabled above, so currentProxyWork here
                // is either null or a different, untouched entry.
                if (currentProxyWork != null)
                    comboBox1.SelectedItem = currentProxyWork.name;
                else 
                    comboBox1.SelectedItem = "None"; 
                
                saveConfig();
                return true;
            }
        }

        /// <summary>
        /// Add button: the dialog receives the full list. A new entry is appended to the end of the
        /// combo box and reaches the file at the next saveConfig, which runs on delete, edit or
        /// exit.
        /// </summary>
        private void vistaButton1_Click(object sender, EventArgs e)
        {
            FRMaddEdit frm = new FRMaddEdit(listOfP);
            frm.ShowDialog();
            if (frm.toDef != null)
            {
                listOfP.Add(frm.toDef);
                comboBox1.Items.Add(frm.toDef.name);
            }
            this.BringToFront();
            this.WindowState = FormWindowState.Normal;
        }

        private void vistaButton3_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem != null)
            {
                // The "None" check here is case-insensitive, while editProxy and the other
                // handlers compare exactly.
                if (comboBox1.SelectedItem.ToString().ToLower() != "none")
                {
                    editProxy();
                }
                else 
                    MessageBox.Show("You must select proxy to edit!");
            }
        }

        /// <summary>
        /// Re-sends the same two WinINet notifications without changing the registry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            InternetSetOption(IntPtr.Zero, 39 /*INTERNET_OPTION_SETTINGS_CHANGED*/, IntPtr.Zero, 0);
            InternetSetOption(IntPtr.Zero, 37 /*INTERNET_OPTION_REFRESH*/, IntPtr.Zero, 0);
        }

        /// <summary>
        /// The designer sets the interval to 300000 ms, so navCount returns to zero every five
        /// minutes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            navCount = 0;
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // The first two navigations in a period pass and raise navCount from 0 to 2; from
                // the third on, the navigation is cancelled and the URL opens in a WebPageShowFRM
                // instead. Any exception is discarded.
                if (navCount >= 2)
                {
                    string url = e.Url.ToString();
                    e.Cancel = true;
                    WebPageShowFRM frm = new WebPageShowFRM(url);
                    frm.Show();
                }
                else
                    navCount++;
            }
            catch
            { }
        }

        /// <summary>
        /// Same launch as the title-bar home button: the default browser opens the project page,
        /// and nothing starts when no command is found.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process myProcess = new Process();
            myProcess.StartInfo.FileName = GetDefaultBrowserPath();
            myProcess.StartInfo.Arguments = @"http://publisher.example/ie-proxy-switcher/";
            if (!string.IsNullOrEmpty(myProcess.StartInfo.FileName))
                myProcess.Start();
        }

        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\htmlfile\shell\open\command and returns the
        /// program part of it, or null.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {
            string key = @"htmlfile\shell\open\command";
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(key, false);
            if (registryKey == null)
                return null;
            string command = (string)registryKey.GetValue(null, null);
            registryKey.Close();
            // get default browser path: the quoted program, or an unquoted command's first word;
            // null where no command is set, and then the callers start nothing
            if (command == null)
                return null;
            // For example, "\"C:\\Apps\\b.exe\" -- \"%1\"" gives C:\Apps\b.exe as the second piece
            // of the split on quotes, and "C:\\b.exe %1" gives C:\b.exe as its first word.
            return command.StartsWith("\"") ? command.Split('"')[1] : command.Split(' ')[0];
        }
        
    }
}
