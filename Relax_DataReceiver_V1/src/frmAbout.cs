/*
 * Shows a fixed dialog with the product name and version, both read from the application at
 * construction time. OK closes it.
 */
using System;
using System.Windows.Forms;

namespace Relax_DataReceiver_V1
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            this.InitializeComponent();
            this.Text = Application.ProductName;
            this.lblProduct.Text = Application.ProductName + Environment.NewLine + "Version " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
