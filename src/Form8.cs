using System.Windows.Forms;

namespace GST_TOOL
{
    // The search window of the audit window's grid. Form4 hooks its box and button and shows the
    // same window again, so closing it only hides it.
    public partial class Form8 : Form
    {
        public Form8()
        {
            InitializeComponent();
        }

        private void Form8_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
