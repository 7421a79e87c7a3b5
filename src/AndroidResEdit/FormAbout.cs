/*
 * A form that builds its controls in InitializeComponent and closes itself when btn确定 is clicked.
 */
using System;
using System.Windows.Forms;

namespace AndroidResEdit
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
