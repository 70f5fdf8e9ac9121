/*
 * Version dialog that, on load, shows the product name and version number taken from the running
 * assembly's attributes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // The assembly must carry an AssemblyProductAttribute, since the result of
            // GetCustomAttribute is dereferenced directly.
            this.lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            this.lblVersion.Text = "バージョン " + asm.GetName().Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
