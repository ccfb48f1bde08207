using System.Windows.Forms;

namespace IE_Proxy_Switch
{
    public partial class WebPageShowFRM : Form
    {
        /// <summary>
        /// Shows the page at url.
        /// </summary>
        public WebPageShowFRM(string url)
        {
            InitializeComponent();
            webBrowser1.Navigate(url);
        }
    }
}
