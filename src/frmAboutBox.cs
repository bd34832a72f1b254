/*
 * Fills the labels once, at construction.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Shows the program's name, version, company and copyright from the assembly's attributes.
    /// </summary>
    public partial class frmAboutBox : Form
    {
        public frmAboutBox()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            lblCompanyName.Text = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute))).Company;
            lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            // The title must be set after lblProductName, because it copies that label's text.
            this.Text = "About " + lblProductName.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
