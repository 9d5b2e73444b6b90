using System;
using System.Reflection;
using System.Windows.Forms;

namespace Solterix.Shared.WinForms
{
    /// <summary>
    /// Shows the product name, version, copyright, company and description of the assembly.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run first, because the labels set below are only created here.
            InitializeComponent();

            // This assembly may differ from the one the Application values are read from.
            Assembly assembly = Assembly.GetExecutingAssembly();

            this.Text = "About " + Application.ProductName;
            this.lblProductName.Text = Application.ProductName;
            this.lblVersion.Text = "Version " + Application.ProductVersion;
            this.lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.lblCompanyName.Text = Application.CompanyName;
            this.lblDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
