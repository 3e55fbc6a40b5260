using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GST_TOOL
{
    // The summary of an item load: the heading that the server sends with the rows, the barcodes
    // that were not found in the scanned file, and the difference, short and excess lists.
    public partial class Form5 : Form
    {
        public Form5(string heading, List<string> barcodes_not_in_file, List<Dictionary<string, string>> diff, List<Dictionary<string, string>> short_stock, List<Dictionary<string, string>> excess_stock)
        {
            InitializeComponent();
            try
            {
                lbl_heading.Text = heading;

                lst_not_in_file.Items.AddRange(barcodes_not_in_file.ToArray());
                tab_not_in_file.Text += " (" + barcodes_not_in_file.Count + ")";

                fill_grid(dgv_diff, tab_diff, diff);
                fill_grid(dgv_short, tab_short, short_stock);
                fill_grid(dgv_excess, tab_excess, excess_stock);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        private void fill_grid(DataGridView grid, TabPage tab, List<Dictionary<string, string>> rows)
        {
            grid.DataSource = item_table(rows);
            tab.Text += " (" + rows.Count + ")";
        }

        // The item name, barcode and quantity of each row of Form4's lists.
        public static DataTable item_table(List<Dictionary<string, string>> rows)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Item Name");
            dt.Columns.Add("Barcode");
            dt.Columns.Add("Qty");
            foreach (Dictionary<string, string> row in rows)
                dt.Rows.Add(row["itm_nm"], row["barcode"], row["qty"]);
            return dt;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
