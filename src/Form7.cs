using System.Windows.Forms;

namespace GST_TOOL
{
    // The help window of the audit window.
    public partial class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }
    }
}
