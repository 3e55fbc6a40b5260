namespace GST_TOOL
{
    partial class Form4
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            CheckBoxProperties checkBoxProperties1 = new CheckBoxProperties();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tts_prograss = new System.Windows.Forms.ToolStripProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel_help = new System.Windows.Forms.LinkLabel();
            this.btnScanFile = new System.Windows.Forms.Button();
            this.btnGetItemList = new System.Windows.Forms.Button();
            this.txtSearchType = new System.Windows.Forms.ComboBox();
            this.txtItemName = new System.Windows.Forms.ComboBox();
            this.txtSetValue = new System.Windows.Forms.TextBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.chk_rem_0_brcd = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.loading_panel = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgv_ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_criticalLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_StockInHand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_TtlScanQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_ScanQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Scan_Sum = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgv_Scan_Sub = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgv_DiffQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_excess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_short = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnGrid = new System.Windows.Forms.Button();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.txtStockInHand = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSearchInGrid = new System.Windows.Forms.Button();
            this.btn_open_dmage = new System.Windows.Forms.Button();
            this.btn_open_purchase = new System.Windows.Forms.Button();
            this.btnShowBarcodeFiles = new System.Windows.Forms.Button();
            this.txt_total_scan_qty = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnClearTemp = new System.Windows.Forms.Button();
            this.btnSaveTemp = new System.Windows.Forms.Button();
            this.txtDiffQty = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtScanQty = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTotleQty = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtExcess = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tts_msg = new System.Windows.Forms.Label();
            this.lbl_server = new System.Windows.Forms.Label();
            this.txt_Group1 = new CheckBoxComboBox();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.loading_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tts_prograss});
            this.statusStrip1.Location = new System.Drawing.Point(0, 466);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1065, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tts_prograss
            // 
            this.tts_prograss.Name = "tts_prograss";
            this.tts_prograss.Size = new System.Drawing.Size(200, 16);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.linkLabel_help);
            this.panel1.Controls.Add(this.txt_Group1);
            this.panel1.Controls.Add(this.btnScanFile);
            this.panel1.Controls.Add(this.btnGetItemList);
            this.panel1.Controls.Add(this.txtSearchType);
            this.panel1.Controls.Add(this.txtItemName);
            this.panel1.Controls.Add(this.txtSetValue);
            this.panel1.Controls.Add(this.txtBarcode);
            this.panel1.Controls.Add(this.chk_rem_0_brcd);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1041, 76);
            this.panel1.TabIndex = 1;
            // 
            // linkLabel_help
            // 
            this.linkLabel_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_help.AutoSize = true;
            this.linkLabel_help.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_help.Location = new System.Drawing.Point(966, 52);
            this.linkLabel_help.Name = "linkLabel_help";
            this.linkLabel_help.Size = new System.Drawing.Size(41, 19);
            this.linkLabel_help.TabIndex = 14;
            this.linkLabel_help.TabStop = true;
            this.linkLabel_help.Text = "Help";
            this.linkLabel_help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_help_LinkClicked);
            // 
            // btnScanFile
            // 
            this.btnScanFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScanFile.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.btnScanFile.Location = new System.Drawing.Point(948, 23);
            this.btnScanFile.Name = "btnScanFile";
            this.btnScanFile.Size = new System.Drawing.Size(80, 27);
            this.btnScanFile.TabIndex = 12;
            this.btnScanFile.Text = "Scan File";
            this.btnScanFile.UseVisualStyleBackColor = true;
            this.btnScanFile.Click += new System.EventHandler(this.btnScanFile_Click);
            // 
            // btnGetItemList
            // 
            this.btnGetItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetItemList.Font = new System.Drawing.Font("Cambria", 11.25F);
            this.btnGetItemList.Location = new System.Drawing.Point(833, 23);
            this.btnGetItemList.Name = "btnGetItemList";
            this.btnGetItemList.Size = new System.Drawing.Size(112, 27);
            this.btnGetItemList.TabIndex = 11;
            this.btnGetItemList.Text = "Get Item List";
            this.btnGetItemList.UseVisualStyleBackColor = true;
            this.btnGetItemList.Click += new System.EventHandler(this.btnGetItemList_Click);
            // 
            // txtSearchType
            // 
            this.txtSearchType.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchType.FormattingEnabled = true;
            this.txtSearchType.Items.AddRange(new object[] {
            "None",
            "Minimum Stock",
            "Maximum Stock",
            "Equal to"});
            this.txtSearchType.Location = new System.Drawing.Point(429, 10);
            this.txtSearchType.Name = "txtSearchType";
            this.txtSearchType.Size = new System.Drawing.Size(122, 25);
            this.txtSearchType.TabIndex = 10;
            this.txtSearchType.Text = "None";
            // 
            // txtItemName
            // 
            this.txtItemName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtItemName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtItemName.DropDownWidth = 480;
            this.txtItemName.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemName.FormattingEnabled = true;
            this.txtItemName.Location = new System.Drawing.Point(100, 41);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(230, 25);
            this.txtItemName.TabIndex = 9;
            // 
            // txtSetValue
            // 
            this.txtSetValue.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSetValue.Location = new System.Drawing.Point(429, 41);
            this.txtSetValue.Name = "txtSetValue";
            this.txtSetValue.Size = new System.Drawing.Size(122, 25);
            this.txtSetValue.TabIndex = 8;
            this.txtSetValue.Text = "0";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarcode.Location = new System.Drawing.Point(659, 10);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(162, 25);
            this.txtBarcode.TabIndex = 7;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // chk_rem_0_brcd
            // 
            this.chk_rem_0_brcd.AutoSize = true;
            this.chk_rem_0_brcd.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_rem_0_brcd.Location = new System.Drawing.Point(564, 41);
            this.chk_rem_0_brcd.Name = "chk_rem_0_brcd";
            this.chk_rem_0_brcd.Size = new System.Drawing.Size(169, 21);
            this.chk_rem_0_brcd.TabIndex = 6;
            this.chk_rem_0_brcd.Text = "Remove 0 Qty barcode";
            this.chk_rem_0_brcd.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(339, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 17);
            this.label5.TabIndex = 5;
            this.label5.Text = "Set Value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(338, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Search Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(561, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Scan Barcode";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(23, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Item Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Name";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.loading_panel);
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Location = new System.Drawing.Point(12, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1041, 287);
            this.panel2.TabIndex = 2;
            // 
            // loading_panel
            // 
            this.loading_panel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loading_panel.Controls.Add(this.label13);
            this.loading_panel.Controls.Add(this.progressBar1);
            this.loading_panel.Location = new System.Drawing.Point(309, 120);
            this.loading_panel.Name = "loading_panel";
            this.loading_panel.Size = new System.Drawing.Size(472, 100);
            this.loading_panel.TabIndex = 1;
            this.loading_panel.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(190, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 19);
            this.label13.TabIndex = 1;
            this.label13.Text = "Please Wait";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 23);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(464, 45);
            this.progressBar1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 55;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_ProductName,
            this.dgv_GroupName,
            this.dgv_Unit,
            this.dgv_price,
            this.dgv_criticalLevel,
            this.dgv_StockInHand,
            this.dgv_Barcode,
            this.dgv_Stock,
            this.dgv_TtlScanQty,
            this.dgv_ScanQty,
            this.dgv_Scan_Sum,
            this.dgv_Scan_Sub,
            this.dgv_DiffQty,
            this.dgv_Id,
            this.dgv_excess,
            this.dgv_short});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(2, 2);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1034, 280);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // dgv_ProductName
            // 
            this.dgv_ProductName.DataPropertyName = "s1";
            this.dgv_ProductName.FillWeight = 240F;
            this.dgv_ProductName.HeaderText = "Product Name";
            this.dgv_ProductName.Name = "dgv_ProductName";
            this.dgv_ProductName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_GroupName
            // 
            this.dgv_GroupName.DataPropertyName = "s7";
            this.dgv_GroupName.HeaderText = "Group Name";
            this.dgv_GroupName.Name = "dgv_GroupName";
            this.dgv_GroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_Unit
            // 
            this.dgv_Unit.DataPropertyName = "s5";
            this.dgv_Unit.HeaderText = "Unit";
            this.dgv_Unit.Name = "dgv_Unit";
            this.dgv_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_price
            // 
            this.dgv_price.DataPropertyName = "s14";
            this.dgv_price.HeaderText = "Price";
            this.dgv_price.Name = "dgv_price";
            // 
            // dgv_criticalLevel
            // 
            this.dgv_criticalLevel.DataPropertyName = "s2";
            this.dgv_criticalLevel.HeaderText = "Critical Level";
            this.dgv_criticalLevel.Name = "dgv_criticalLevel";
            this.dgv_criticalLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_StockInHand
            // 
            this.dgv_StockInHand.DataPropertyName = "s9";
            this.dgv_StockInHand.HeaderText = "Stock In Hand";
            this.dgv_StockInHand.Name = "dgv_StockInHand";
            this.dgv_StockInHand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_Barcode
            // 
            this.dgv_Barcode.DataPropertyName = "s8";
            this.dgv_Barcode.HeaderText = "Barcode";
            this.dgv_Barcode.Name = "dgv_Barcode";
            this.dgv_Barcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_Stock
            // 
            this.dgv_Stock.DataPropertyName = "s3";
            this.dgv_Stock.HeaderText = "Item/Bar Stk";
            this.dgv_Stock.Name = "dgv_Stock";
            this.dgv_Stock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_TtlScanQty
            // 
            this.dgv_TtlScanQty.DataPropertyName = "s6";
            this.dgv_TtlScanQty.HeaderText = "Ttl Scan Qty";
            this.dgv_TtlScanQty.Name = "dgv_TtlScanQty";
            this.dgv_TtlScanQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_ScanQty
            // 
            this.dgv_ScanQty.DataPropertyName = "s11";
            this.dgv_ScanQty.HeaderText = "Scan Qty";
            this.dgv_ScanQty.Name = "dgv_ScanQty";
            this.dgv_ScanQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_Scan_Sum
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_Scan_Sum.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Scan_Sum.FillWeight = 30F;
            this.dgv_Scan_Sum.HeaderText = "";
            this.dgv_Scan_Sum.Name = "dgv_Scan_Sum";
            this.dgv_Scan_Sum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgv_Scan_Sum.Text = "+";
            this.dgv_Scan_Sum.ToolTipText = "Increase scan qty by 1";
            this.dgv_Scan_Sum.UseColumnTextForButtonValue = true;
            // 
            // dgv_Scan_Sub
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_Scan_Sub.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Scan_Sub.FillWeight = 30F;
            this.dgv_Scan_Sub.HeaderText = "";
            this.dgv_Scan_Sub.Name = "dgv_Scan_Sub";
            this.dgv_Scan_Sub.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgv_Scan_Sub.Text = "-";
            this.dgv_Scan_Sub.ToolTipText = "Decrease scan qty by 1";
            this.dgv_Scan_Sub.UseColumnTextForButtonValue = true;
            // 
            // dgv_DiffQty
            // 
            this.dgv_DiffQty.DataPropertyName = "s10";
            this.dgv_DiffQty.HeaderText = "Diff Qty";
            this.dgv_DiffQty.Name = "dgv_DiffQty";
            this.dgv_DiffQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgv_Id
            // 
            this.dgv_Id.DataPropertyName = "id";
            this.dgv_Id.HeaderText = "ID";
            this.dgv_Id.Name = "dgv_Id";
            this.dgv_Id.Visible = false;
            // 
            // dgv_excess
            // 
            this.dgv_excess.DataPropertyName = "s12";
            this.dgv_excess.HeaderText = "Excess Qty";
            this.dgv_excess.Name = "dgv_excess";
            // 
            // dgv_short
            // 
            this.dgv_short.DataPropertyName = "s13";
            this.dgv_short.HeaderText = "Short Qty";
            this.dgv_short.Name = "dgv_short";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnGrid);
            this.panel3.Controls.Add(this.btnExportCSV);
            this.panel3.Controls.Add(this.txtStockInHand);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.btnSearchInGrid);
            this.panel3.Controls.Add(this.btn_open_dmage);
            this.panel3.Controls.Add(this.btn_open_purchase);
            this.panel3.Controls.Add(this.btnShowBarcodeFiles);
            this.panel3.Controls.Add(this.txt_total_scan_qty);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.btnClearTemp);
            this.panel3.Controls.Add(this.btnSaveTemp);
            this.panel3.Controls.Add(this.txtDiffQty);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.txtScanQty);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.txtTotleQty);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtShort);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtExcess);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(12, 381);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1041, 76);
            this.panel3.TabIndex = 3;
            // 
            // btnGrid
            // 
            this.btnGrid.Font = new System.Drawing.Font("Cambria", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrid.Location = new System.Drawing.Point(297, 35);
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.Size = new System.Drawing.Size(70, 27);
            this.btnGrid.TabIndex = 31;
            this.btnGrid.Text = "Exp Grd Excel";
            this.btnGrid.UseVisualStyleBackColor = true;
            this.btnGrid.Click += new System.EventHandler(this.btnGrid_Click);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Font = new System.Drawing.Font("Cambria", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportCSV.Location = new System.Drawing.Point(297, 7);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(70, 27);
            this.btnExportCSV.TabIndex = 30;
            this.btnExportCSV.Text = "Exp Scan Brcd Excel";
            this.btnExportCSV.UseVisualStyleBackColor = true;
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // 
            // txtStockInHand
            // 
            this.txtStockInHand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockInHand.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockInHand.Location = new System.Drawing.Point(369, 34);
            this.txtStockInHand.Name = "txtStockInHand";
            this.txtStockInHand.ReadOnly = true;
            this.txtStockInHand.Size = new System.Drawing.Size(108, 26);
            this.txtStockInHand.TabIndex = 29;
            this.txtStockInHand.Text = "0.0";
            this.txtStockInHand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(366, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 17);
            this.label12.TabIndex = 28;
            this.label12.Text = "Stock in Hand";
            // 
            // btnSearchInGrid
            // 
            this.btnSearchInGrid.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchInGrid.Location = new System.Drawing.Point(84, 7);
            this.btnSearchInGrid.Name = "btnSearchInGrid";
            this.btnSearchInGrid.Size = new System.Drawing.Size(94, 27);
            this.btnSearchInGrid.TabIndex = 27;
            this.btnSearchInGrid.Text = "Search in Grid";
            this.btnSearchInGrid.UseVisualStyleBackColor = true;
            this.btnSearchInGrid.Click += new System.EventHandler(this.btnSearchInGrid_Click);
            // 
            // btn_open_dmage
            // 
            this.btn_open_dmage.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_open_dmage.Location = new System.Drawing.Point(179, 35);
            this.btn_open_dmage.Name = "btn_open_dmage";
            this.btn_open_dmage.Size = new System.Drawing.Size(117, 27);
            this.btn_open_dmage.TabIndex = 26;
            this.btn_open_dmage.Text = "Short -> Damage";
            this.btn_open_dmage.UseVisualStyleBackColor = true;
            this.btn_open_dmage.Click += new System.EventHandler(this.btn_open_dmage_Click);
            // 
            // btn_open_purchase
            // 
            this.btn_open_purchase.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_open_purchase.Location = new System.Drawing.Point(179, 7);
            this.btn_open_purchase.Name = "btn_open_purchase";
            this.btn_open_purchase.Size = new System.Drawing.Size(117, 27);
            this.btn_open_purchase.TabIndex = 25;
            this.btn_open_purchase.Text = "Excess  -> Purchase";
            this.btn_open_purchase.UseVisualStyleBackColor = true;
            this.btn_open_purchase.Click += new System.EventHandler(this.btn_open_purchase_Click);
            // 
            // btnShowBarcodeFiles
            // 
            this.btnShowBarcodeFiles.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowBarcodeFiles.Location = new System.Drawing.Point(84, 35);
            this.btnShowBarcodeFiles.Name = "btnShowBarcodeFiles";
            this.btnShowBarcodeFiles.Size = new System.Drawing.Size(94, 27);
            this.btnShowBarcodeFiles.TabIndex = 24;
            this.btnShowBarcodeFiles.Text = "Show Barcode Files";
            this.btnShowBarcodeFiles.UseVisualStyleBackColor = true;
            this.btnShowBarcodeFiles.Click += new System.EventHandler(this.btnShowBarcodeFiles_Click);
            // 
            // txt_total_scan_qty
            // 
            this.txt_total_scan_qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_total_scan_qty.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_total_scan_qty.Location = new System.Drawing.Point(601, 34);
            this.txt_total_scan_qty.Name = "txt_total_scan_qty";
            this.txt_total_scan_qty.ReadOnly = true;
            this.txt_total_scan_qty.Size = new System.Drawing.Size(77, 26);
            this.txt_total_scan_qty.TabIndex = 23;
            this.txt_total_scan_qty.Text = "0.0";
            this.txt_total_scan_qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(603, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 17);
            this.label11.TabIndex = 22;
            this.label11.Text = "T Scan Qty";
            // 
            // btnClearTemp
            // 
            this.btnClearTemp.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearTemp.Location = new System.Drawing.Point(5, 35);
            this.btnClearTemp.Name = "btnClearTemp";
            this.btnClearTemp.Size = new System.Drawing.Size(78, 27);
            this.btnClearTemp.TabIndex = 19;
            this.btnClearTemp.Text = "Clear Temp";
            this.btnClearTemp.UseVisualStyleBackColor = true;
            this.btnClearTemp.Click += new System.EventHandler(this.btnClearTemp_Click);
            // 
            // btnSaveTemp
            // 
            this.btnSaveTemp.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveTemp.Location = new System.Drawing.Point(5, 7);
            this.btnSaveTemp.Name = "btnSaveTemp";
            this.btnSaveTemp.Size = new System.Drawing.Size(78, 27);
            this.btnSaveTemp.TabIndex = 18;
            this.btnSaveTemp.Text = "Save Temp";
            this.btnSaveTemp.UseVisualStyleBackColor = true;
            this.btnSaveTemp.Click += new System.EventHandler(this.btnSaveTemp_Click);
            // 
            // txtDiffQty
            // 
            this.txtDiffQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiffQty.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiffQty.Location = new System.Drawing.Point(766, 35);
            this.txtDiffQty.Name = "txtDiffQty";
            this.txtDiffQty.ReadOnly = true;
            this.txtDiffQty.Size = new System.Drawing.Size(84, 26);
            this.txtDiffQty.TabIndex = 17;
            this.txtDiffQty.Text = "0.0";
            this.txtDiffQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(763, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 17);
            this.label10.TabIndex = 16;
            this.label10.Text = "Diff Qty";
            // 
            // txtScanQty
            // 
            this.txtScanQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScanQty.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScanQty.Location = new System.Drawing.Point(684, 35);
            this.txtScanQty.Name = "txtScanQty";
            this.txtScanQty.ReadOnly = true;
            this.txtScanQty.Size = new System.Drawing.Size(75, 26);
            this.txtScanQty.TabIndex = 15;
            this.txtScanQty.Text = "0.0";
            this.txtScanQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(681, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 17);
            this.label9.TabIndex = 14;
            this.label9.Text = "Scan Qty";
            // 
            // txtTotleQty
            // 
            this.txtTotleQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotleQty.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotleQty.Location = new System.Drawing.Point(484, 34);
            this.txtTotleQty.Name = "txtTotleQty";
            this.txtTotleQty.ReadOnly = true;
            this.txtTotleQty.Size = new System.Drawing.Size(109, 26);
            this.txtTotleQty.TabIndex = 13;
            this.txtTotleQty.Text = "0.0";
            this.txtTotleQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(481, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(123, 17);
            this.label8.TabIndex = 12;
            this.label8.Text = "Total Item/Bar stk";
            // 
            // txtShort
            // 
            this.txtShort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShort.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShort.Location = new System.Drawing.Point(947, 35);
            this.txtShort.Name = "txtShort";
            this.txtShort.ReadOnly = true;
            this.txtShort.Size = new System.Drawing.Size(84, 26);
            this.txtShort.TabIndex = 11;
            this.txtShort.Text = "0.0";
            this.txtShort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(945, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 17);
            this.label7.TabIndex = 10;
            this.label7.Text = "Short";
            // 
            // txtExcess
            // 
            this.txtExcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExcess.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExcess.Location = new System.Drawing.Point(856, 35);
            this.txtExcess.Name = "txtExcess";
            this.txtExcess.ReadOnly = true;
            this.txtExcess.Size = new System.Drawing.Size(84, 26);
            this.txtExcess.TabIndex = 9;
            this.txtExcess.Text = "0.0";
            this.txtExcess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(853, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "Excess  ";
            // 
            // tts_msg
            // 
            this.tts_msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tts_msg.AutoSize = true;
            this.tts_msg.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tts_msg.Location = new System.Drawing.Point(243, 470);
            this.tts_msg.Name = "tts_msg";
            this.tts_msg.Size = new System.Drawing.Size(48, 14);
            this.tts_msg.TabIndex = 4;
            this.tts_msg.Text = "TORLAVO";
            // 
            // lbl_server
            // 
            this.lbl_server.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_server.AutoSize = true;
            this.lbl_server.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_server.Location = new System.Drawing.Point(807, 469);
            this.lbl_server.Name = "lbl_server";
            this.lbl_server.Size = new System.Drawing.Size(81, 15);
            this.lbl_server.TabIndex = 5;
            this.lbl_server.Text = "Server : 127";
            // 
            // txt_Group1
            // 
            this.txt_Group1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Group1.CheckBoxProperties = checkBoxProperties1;
            this.txt_Group1.DisplayMemberSingleItem = "";
            this.txt_Group1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txt_Group1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Group1.FormattingEnabled = true;
            this.txt_Group1.Location = new System.Drawing.Point(100, 10);
            this.txt_Group1.Name = "txt_Group1";
            this.txt_Group1.Size = new System.Drawing.Size(230, 26);
            this.txt_Group1.TabIndex = 13;
            this.txt_Group1.Click += new System.EventHandler(this.txt_Group1_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 488);
            this.Controls.Add(this.lbl_server);
            this.Controls.Add(this.tts_msg);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TORLAVO Stock Audit ( V:23022023 )";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form4_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form4_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form4_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form4_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.loading_panel.ResumeLayout(false);
            this.loading_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tts_prograss;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox txtSearchType;
        private System.Windows.Forms.ComboBox txtItemName;
        private System.Windows.Forms.TextBox txtSetValue;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.CheckBox chk_rem_0_brcd;
        private System.Windows.Forms.Button btnGetItemList;
        private System.Windows.Forms.Button btnScanFile;
        private System.Windows.Forms.TextBox txtScanQty;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTotleQty;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtShort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtExcess;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDiffQty;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnClearTemp;
        private System.Windows.Forms.Button btnSaveTemp;
        private CheckBoxComboBox txt_Group1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txt_total_scan_qty;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label tts_msg;
        private System.Windows.Forms.Button btnShowBarcodeFiles;
        private System.Windows.Forms.LinkLabel linkLabel_help;
        private System.Windows.Forms.Button btn_open_dmage;
        private System.Windows.Forms.Button btn_open_purchase;
        private System.Windows.Forms.Label lbl_server;
        private System.Windows.Forms.Button btnSearchInGrid;
        private System.Windows.Forms.TextBox txtStockInHand;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel loading_panel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_criticalLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_StockInHand;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_TtlScanQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_ScanQty;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_Scan_Sum;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_Scan_Sub;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_DiffQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_excess;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_short;
        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Button btnGrid;
    }
}
