namespace GST_TOOL
{
    partial class Form5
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
            this.lbl_heading = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_not_in_file = new System.Windows.Forms.TabPage();
            this.lst_not_in_file = new System.Windows.Forms.ListBox();
            this.tab_diff = new System.Windows.Forms.TabPage();
            this.dgv_diff = new System.Windows.Forms.DataGridView();
            this.tab_short = new System.Windows.Forms.TabPage();
            this.dgv_short = new System.Windows.Forms.DataGridView();
            this.tab_excess = new System.Windows.Forms.TabPage();
            this.dgv_excess = new System.Windows.Forms.DataGridView();
            this.btn_close = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tab_not_in_file.SuspendLayout();
            this.tab_diff.SuspendLayout();
            this.tab_short.SuspendLayout();
            this.tab_excess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_diff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_short)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_excess)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_heading
            // 
            this.lbl_heading.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_heading.Location = new System.Drawing.Point(12, 9);
            this.lbl_heading.Name = "lbl_heading";
            this.lbl_heading.Size = new System.Drawing.Size(560, 23);
            this.lbl_heading.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_not_in_file);
            this.tabControl1.Controls.Add(this.tab_diff);
            this.tabControl1.Controls.Add(this.tab_short);
            this.tabControl1.Controls.Add(this.tab_excess);
            this.tabControl1.Location = new System.Drawing.Point(12, 35);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 320);
            this.tabControl1.TabIndex = 1;
            // 
            // tab_not_in_file
            // 
            this.tab_not_in_file.Controls.Add(this.lst_not_in_file);
            this.tab_not_in_file.Name = "tab_not_in_file";
            this.tab_not_in_file.Text = "Not in file";
            // 
            // lst_not_in_file
            // 
            this.lst_not_in_file.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_not_in_file.Name = "lst_not_in_file";
            this.lst_not_in_file.TabIndex = 0;
            // 
            // tab_diff
            // 
            this.tab_diff.Controls.Add(this.dgv_diff);
            this.tab_diff.Name = "tab_diff";
            this.tab_diff.Text = "Difference";
            // 
            // dgv_diff
            // 
            this.dgv_diff.AllowUserToAddRows = false;
            this.dgv_diff.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_diff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_diff.Name = "dgv_diff";
            this.dgv_diff.ReadOnly = true;
            this.dgv_diff.TabIndex = 0;
            // 
            // tab_short
            // 
            this.tab_short.Controls.Add(this.dgv_short);
            this.tab_short.Name = "tab_short";
            this.tab_short.Text = "Short";
            // 
            // dgv_short
            // 
            this.dgv_short.AllowUserToAddRows = false;
            this.dgv_short.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_short.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_short.Name = "dgv_short";
            this.dgv_short.ReadOnly = true;
            this.dgv_short.TabIndex = 0;
            // 
            // tab_excess
            // 
            this.tab_excess.Controls.Add(this.dgv_excess);
            this.tab_excess.Name = "tab_excess";
            this.tab_excess.Text = "Excess";
            // 
            // dgv_excess
            // 
            this.dgv_excess.AllowUserToAddRows = false;
            this.dgv_excess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_excess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_excess.Name = "dgv_excess";
            this.dgv_excess.ReadOnly = true;
            this.dgv_excess.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(474, 361);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(98, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 392);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbl_heading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Barcode File Summary";
            this.tabControl1.ResumeLayout(false);
            this.tab_not_in_file.ResumeLayout(false);
            this.tab_diff.ResumeLayout(false);
            this.tab_short.ResumeLayout(false);
            this.tab_excess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_diff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_short)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_excess)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_heading;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_not_in_file;
        private System.Windows.Forms.ListBox lst_not_in_file;
        private System.Windows.Forms.TabPage tab_diff;
        private System.Windows.Forms.DataGridView dgv_diff;
        private System.Windows.Forms.TabPage tab_short;
        private System.Windows.Forms.DataGridView dgv_short;
        private System.Windows.Forms.TabPage tab_excess;
        private System.Windows.Forms.DataGridView dgv_excess;
        private System.Windows.Forms.Button btn_close;
    }
}
