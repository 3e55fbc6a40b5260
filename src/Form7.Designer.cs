namespace GST_TOOL
{
    partial class Form7
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txt_help = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txt_help
            // 
            this.txt_help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_help.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.txt_help.Multiline = true;
            this.txt_help.Name = "txt_help";
            this.txt_help.ReadOnly = true;
            this.txt_help.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_help.TabIndex = 0;
            this.txt_help.Text = "Group Name: click the box and check the groups to count; none means all groups.\r\n" +
                "Item Name: pick one item, or leave it blank for all items.\r\n" +
                "Search Type and Set Value: None, Minimum Stock, Maximum Stock or Equal to the set value.\r\n" +
                "Remove 0 Qty barcode: leaves out the barcodes with no stock.\r\n\r\n" +
                "Get Item List: loads the items with their barcodes, stock and saved scans (Ttl Scan Qty).\r\n\r\n" +
                "Scan Barcode: scan or type a barcode and press Enter; its row's Scan Qty goes up by 1.\r\n" +
                "+ and -: raise or lower a row's Scan Qty by 1. Scan Qty can also be typed in the grid.\r\n" +
                "Diff Qty = stock - (Ttl Scan Qty + Scan Qty); a positive difference is short, a negative one excess.\r\n\r\n" +
                "Save Temp: stores the scanned quantities on the server; click Get Item List to see them in Ttl Scan Qty.\r\n" +
                "Clear Temp: removes the quantities saved on the server.\r\n\r\n" +
                "Scan File: uploads a file of scanned barcodes, one a line, reloads the list with their counts and shows the summary.\r\n" +
                "Show Barcode Files: shows that summary again: barcodes not in the file, differences, short and excess.\r\n\r\n" +
                "Search in Grid (Ctrl+F): finds the next row whose barcode or item name holds the text.\r\n" +
                "Double-click a row: shows the item's stock movements.\r\n\r\n" +
                "Excess -> Purchase and Short -> Damage: open the purchase or damage entry in your browser, where you are logged in, with the excess or short items.\r\n\r\n" +
                "Exp Scan Brcd Excel: saves the rows with a scan as a CSV file.\r\n" +
                "Exp Grd Excel: saves the whole grid as an Excel file in the current folder.";
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.Controls.Add(this.txt_help);
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_help;
    }
}
