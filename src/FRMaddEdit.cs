using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IE_Proxy_Switch
{
    public partial class FRMaddEdit : Form
    {
        // Stays null unless OK succeeds: Form1 reads it after ShowDialog.
        public proxyNport toDef = null;
        private List<proxyNport> listOfP;

        /// <summary>
        /// Opens empty, to add a proxy whose name is not in list.
        /// </summary>
        public FRMaddEdit(List<proxyNport> list)
        {
            InitializeComponent();
            listOfP = list;
        }

        /// <summary>
        /// Opens filled with prx, to edit it; list holds the other entries only.
        /// </summary>
        public FRMaddEdit(List<proxyNport> list, proxyNport prx)
            : this(list)
        {
            textBox1.Text = prx.name;
            textBox2.Text = prx.proxyIP;
            textBox3.Text = prx.port;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Label[] labels = new Label[] { label1, label2, label3 };
            TextBox[] boxes = new TextBox[] { textBox1, textBox2, textBox3 };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i].Text.Trim() == "")
                {
                    MessageBox.Show(labels[i].Text + " is empty!");
                    return;
                }
            }
            foreach (proxyNport prx in listOfP)
            {
                if (prx.name.Trim() == textBox1.Text.Trim())
                {
                    MessageBox.Show("The name " + prx.name.Trim() + " is already in the list!");
                    return;
                }
            }
            toDef = new proxyNport(textBox1.Text.Trim(), textBox2.Text.Trim(), textBox3.Text.Trim());
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
