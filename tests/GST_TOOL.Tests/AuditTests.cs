/*
 * Drives the audit window end to end through its own handlers. The fixture logs in once through
 * the login window against a test server and keeps the resulting Form4 for every test, and Reset
 * puts its filter controls back before each one. Tests call the form's private handlers by name
 * through Ui, wait with Ui.Pump until a condition holds, and check the prompts and messages
 * collected in Ui.Seen. Ui.Answer is called before any action that prompts, with the replies in
 * prompt order. Saved scans live on the server across tests, so tests that save clear them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using NUnit.Framework;

namespace GST_TOOL.Tests
{
    // The audit window that the login opens, driven through its own handlers.
    public class AuditTests
    {
        /// <summary>
        /// One window shared by every test; what a test leaves in its grid carries over unless the
        /// next test loads again.
        /// </summary>
        Form4 audit;
        DataGridView grid;

        [OneTimeSetUp]
        public void LogIn()
        {
            Form2 form = Setup.LoginWindow(Setup.Server.Url);
            // Returns the audit window that the successful login opens.
            audit = Setup.LogIn(form, "Shree Traders (ST01)", "admin", "admin123");
            grid = Ui.Field<DataGridView>(audit, "dataGridView1");
        }

        [SetUp]
        public void Reset()
        {
            Setup.UiThread();
            // Cleared so each test's Seen holds only what that test caused.
            Ui.Seen.Clear();
            Ui.Field<ComboBox>(audit, "txt_Group1").Text = "";
            // Index 0 is the blank entry, which means no item filter.
            Ui.Field<ComboBox>(audit, "txtItemName").SelectedIndex = 0;
            // None turns the stock comparison off, so the set value no longer matters (the None, 4
            // case below still gives all nine rows).
            Ui.Field<ComboBox>(audit, "txtSearchType").Text = "None";
            Ui.Field<TextBox>(audit, "txtSetValue").Text = "0";
            Ui.Field<CheckBox>(audit, "chk_rem_0_brcd").Checked = false;
        }

        void load()
        {
            // The old DataSource is kept so the wait can tell when the grid has been given a new
            // one.
            object before = grid.DataSource;
            Label message = Ui.Field<Label>(audit, "tts_msg");
            // Cleared so a message left by an earlier load cannot end the wait at once.
            message.Text = "";
            Ui.Click(audit, "btnGetItemList_Click");
            // Ends when the grid gets a new source or when an empty result reports No records
            // found., so a filter that matches nothing does not hang the wait.
            Ui.Pump(() => grid.DataSource != before || message.Text == "No records found.");
        }

        string cell(int row, string column)
        {
            return Convert.ToString(grid.Rows[row].Cells[column].Value);
        }

        int row_of(string barcode)
        {
            // First match only: of the two WL001 rows this gives the first, row 7.
            return grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["dgv_Barcode"].Value) == barcode).Index;
        }

        List<string> column(string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToList();
        }

        string footer(string name)
        {
            return Ui.Field<TextBox>(audit, name).Text;
        }

        void scan(string barcode)
        {
            TextBox box = Ui.Field<TextBox>(audit, "txtBarcode");
            box.Text = barcode;
            // A carriage return is what submits the typed barcode.
            Ui.Call(audit, "txtBarcode_KeyPress", box, new KeyPressEventArgs('\r'));
        }

        void press(string button, int row)
        {
            // Clicks the named button column in the given row, as a click on that cell's content
            // would.
            Ui.Call(audit, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns[button].Index, row));
        }

        void save_temp()
        {
            // Yes answers the save confirmation; the wait ends on the last message that the save
            // shows.
            Ui.Answer("Yes");
            Ui.Click(audit, "btnSaveTemp_Click");
            Ui.Pump(() => Ui.Seen.Contains("Please click get item list button."));
        }

        void clear_temp()
        {
            Ui.Answer("Yes");
            Ui.Click(audit, "btnClearTemp_Click");
            Ui.Pump(() => Ui.Seen.Contains("Please refresh item list."));
        }

        /// <summary>
        /// Order(1) makes this run ahead of the unordered tests, while no load has happened yet;
        /// after a load the same button opens the summary instead (see the Show_barcode_files test
        /// further down).
        /// </summary>
        [Test, Order(1)]
        public void Show_barcode_files_before_any_load_says_there_is_none()
        {
            Ui.Answer();
            Ui.Click(audit, "btnShowBarcodeFiles_Click");

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "There is no any barcode file scanned." }));
        }

        [Test]
        public void Audit_window_start_logs_in_loads_groups_and_items_and_starts_the_local_server()
        {
            Assert.That(Form4.database_name, Is.EqualTo("db_shree"));
            Assert.That(audit.login_or_not());
            // Three groups, the same three that the group picker lists.
            Assert.That(Ui.Field<ComboBox>(audit, "txt_Group1").Items.Count, Is.EqualTo(3));
            ComboBox items = Ui.Field<ComboBox>(audit, "txtItemName");
            // The blank first entry is the no-filter choice that Reset selects.
            Assert.That(items.Items.Cast<object>().Select(items.GetItemText).Take(3), Is.EqualTo(new[] { "", "Cotton Shirt", "Denim Jeans" }));
            Assert.That(Ui.Field<Label>(audit, "lbl_server").Text, Is.EqualTo("Server :  " + Form4.http_Server));
            // The local server's address is a loopback URL with a port; Form9 builds its entry
            // links from it.
            Assert.That(Form4.http_Server, Does.Match(@"^http://127\.0\.0\.1:\d+$"));
        }

        [Test]
        public void Pick_groups_puts_the_checked_groups_into_the_box()
        {
            Ui.Click(audit, "txt_Group1_Click");
            Form10 picker = Ui.Open<Form10>();
            CheckedListBox groups = Ui.Field<CheckedListBox>(picker, "chk_groups");
            Assert.That(picker.Visible && groups.Items.Count == 3);

            groups.SetItemChecked(1, true);
            groups.SetItemChecked(2, true);
            // Closing hides the picker rather than disposing it, and the checked names reach the
            // box in list order, joined by commas.
            picker.Close();

            Assert.That(picker.Visible, Is.False);
            Assert.That(Ui.Field<ComboBox>(audit, "txt_Group1").Text, Is.EqualTo("Footwear,Accessories"));
            load();
            // The Footwear and Accessories rows are the last four: RS001, the item without a
            // barcode, and the two WL001 rows.
            Assert.That(column("dgv_Barcode"), Is.EqualTo(new[] { "RS001", "NA", "WL001", "WL001" }));
        }

        [Test]
        public void Get_item_list_fills_the_grid_and_the_footer_totals()
        {
            load();

            // Nine rows: one per barcode, plus one for the item that has none.
            Assert.That(grid.Rows.Count, Is.EqualTo(9));
            // Row 0 shows SH001's own stock 10 next to the item's in-hand 14, which is SH001 10 +
            // SH002 4 + SH003 0, as the filter tests below bear out.
            Assert.That(new[] { "dgv_ProductName", "dgv_GroupName", "dgv_Unit", "dgv_price", "dgv_criticalLevel", "dgv_StockInHand", "dgv_Barcode", "dgv_Stock" }.Select(c => cell(0, c)),
                Is.EqualTo(new[] { "Cotton Shirt", "Garments", "PCS", "499.00", "5", "14", "SH001", "10" }));
            // Repeated item names are blanked; an item with no barcode shows "NA".
            Assert.That(column("dgv_ProductName").Take(3), Is.EqualTo(new[] { "Cotton Shirt", "", "" }));
            Assert.That(cell(row_of("NA"), "dgv_ProductName"), Is.EqualTo("Leather Belt"));
            // With nothing scanned the difference equals the stock and all of it is short: 49 - 0
            // = 49, excess 0.
            Assert.That(new[] { "txtTotleQty", "txtStockInHand", "txtScanQty", "txtDiffQty", "txtShort", "txtExcess" }.Select(footer),
                Is.EqualTo(new[] { "49.00", "49.00", "0.00", "49.00", "49.00", "0.00" }));
        }

        [Test]
        public void Groups_and_item_filter_the_list_by_their_ids()
        {
            ComboBox groups = Ui.Field<ComboBox>(audit, "txt_Group1");
            // Names match after trimming and without case, and an unknown name is skipped, so only
            // the Garments rows remain.
            groups.Text = " garments ,No Such Group";
            load();
            Assert.That(column("dgv_Barcode"), Is.EqualTo(new[] { "SH001", "SH002", "SH003", "JN001", "JN002" }));

            groups.Text = "No Such Group";
            // When no name matches, the group filter falls away and all nine rows come back.
            load();
            Assert.That(grid.Rows.Count, Is.EqualTo(9));

            // Item 201 alone gives the RS001 row.
            Ui.Field<ComboBox>(audit, "txtItemName").SelectedValue = "201";
            load();
            Assert.That(column("dgv_Barcode"), Is.EqualTo(new[] { "RS001" }));
        }

        [Test]
        public void Search_type_set_value_and_remove_0_qty_filter_the_rows()
        {
            ComboBox type = Ui.Field<ComboBox>(audit, "txtSearchType");
            TextBox value = Ui.Field<TextBox>(audit, "txtSetValue");
            // Each call sets the search type and value, reloads and returns the barcodes in grid
            // order.
            Func<string, string, List<string>> rows = (t, v) => { type.Text = t; value.Text = v; load(); return column("dgv_Barcode"); };

            // SH001 with stock 10 stays and SH002 with stock 4 drops out; only one of the two
            // WL001 rows passes.
            Assert.That(rows("Minimum Stock", "6"), Is.EqualTo(new[] { "SH001", "JN001", "NA", "WL001" }));
            // SH003 is the one row with stock 0.
            Assert.That(rows("Maximum Stock", "0"), Is.EqualTo(new[] { "SH003" }));
            Assert.That(rows("Equal to", "4"), Is.EqualTo(new[] { "SH002" }));
            Assert.That(rows("None", "4"), Has.Count.EqualTo(9));

            Ui.Field<CheckBox>(audit, "chk_rem_0_brcd").Checked = true;
            // Removing zero-stock rows drops SH003 alone, leaving eight.
            Assert.That(rows("None", "0"), Has.Count.EqualTo(8).And.No.EqualTo("SH003"));

            rows("Equal to", "99");
            // An empty result shows the message and leaves no rows.
            Assert.That(Ui.Field<Label>(audit, "tts_msg").Text, Is.EqualTo("No records found."));
        }

        [Test]
        public void Scan_a_barcode_counts_its_row_up()
        {
            load();
            // Lower case still finds SH002.
            scan("sh002");

            int row = row_of("SH002");
            // Difference is stock minus scanned: 4 - 1 = 3, all of it short.
            Assert.That(new[] { cell(row, "dgv_ScanQty"), cell(row, "dgv_DiffQty"), cell(row, "dgv_short") }, Is.EqualTo(new[] { "1.00", "3.00", "3.00" }));
            Assert.That(footer("txtScanQty"), Is.EqualTo("1.00"));

            Ui.Answer();
            scan("XX999");
            // An unknown barcode gives one message and changes no row.
            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Barcode not found." }));
        }

        [Test]
        public void Scan_matches_the_first_row_only_and_NA_matches_nothing()
        {
            load();
            Ui.Answer();
            scan("wl001");
            scan("na");

            // Rows 6 to 8 are NA and the two WL001 rows: only the first WL001 counts the scan, and
            // typing na neither matches the barcode-less row nor shows a not-found message.
            Assert.That(column("dgv_ScanQty").Skip(6), Is.EqualTo(new[] { "0", "1.00", "0" }));
            Assert.That(Ui.Seen, Is.Empty);
        }

        [Test]
        public void Plus_minus_and_typing_recompute_the_difference()
        {
            load();
            int row = row_of("RS001");
            // Seven pluses and then one minus leave 6 scanned.
            for (int i = 0; i < 7; i++)
                press("dgv_Scan_Sum", row);
            press("dgv_Scan_Sub", row);

            // RS001's stock is 5, so 5 - 6 = -1; a negative difference shows as excess 1 and short
            // 0.
            Assert.That(new[] { cell(row, "dgv_ScanQty"), cell(row, "dgv_DiffQty"), cell(row, "dgv_excess"), cell(row, "dgv_short") }, Is.EqualTo(new[] { "6.00", "-1.00", "1.00", "0.00" }));
            // Footer short falls from 49 to 44 as RS001's 5 leaves it, and excess becomes 1.
            Assert.That(new[] { footer("txtScanQty"), footer("txtExcess"), footer("txtShort") }, Is.EqualTo(new[] { "6.00", "1.00", "44.00" }));
            // The excess list that Form9 and the local server hand on now holds just this row.
            Assert.That(audit.list_excessStock.Single()["barcode"], Is.EqualTo("RS001"));

            int shirt = row_of("SH001");
            grid.CurrentCell = grid.Rows[shirt].Cells["dgv_ScanQty"];
            grid.BeginEdit(true);
            // Setting the editing control's text is enough: difference and footer update before
            // EndEdit, 10 - 4 = 6 and scan total 6 + 4 = 10.
            grid.EditingControl.Text = "4";
            Assert.That(cell(shirt, "dgv_DiffQty"), Is.EqualTo("6.00"));
            Assert.That(footer("txtScanQty"), Is.EqualTo("10.00"));
            grid.EndEdit();
        }

        [Test]
        public void Save_temp_stores_the_scans_and_the_next_load_shows_them()
        {
            // Starts from an empty server-side store, since saved scans outlive a test.
            clear_temp();
            load();
            scan("SH002");
            scan("SH002");
            // The barcode-less row can only be counted with the plus button.
            press("dgv_Scan_Sum", row_of("NA"));
            Ui.Seen.Clear();

            save_temp();
            load();

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Do you want to save scan items.", "Successfully saved.", "Please click get item list button." }));
            // Saved totals come back on the next load: SH002 (row 1) has 2 and NA (row 6) has 1.
            Assert.That(column("dgv_TtlScanQty"), Is.EqualTo(new[] { "0", "2", "0", "0", "0", "0", "1", "0", "0" }));
            scan("SH002");
            // A new scan counts on top of the saved ones: 4 - 2 - 1 = 1.
            Assert.That(cell(row_of("SH002"), "dgv_DiffQty"), Is.EqualTo("1.00"));
            Assert.That(footer("txt_total_scan_qty"), Is.EqualTo("3.00"));
            // Cleared again so later tests see no saved scans.
            clear_temp();
        }

        [Test]
        public void Clear_temp_removes_the_saved_scans()
        {
            load();
            scan("JN001");
            save_temp();
            Ui.Seen.Clear();

            clear_temp();
            load();

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Do you want to clear temporarily saved items.", "Successfully temp table clear.", "Please refresh item list." }));
            // Every row's saved total is back to 0.
            Assert.That(column("dgv_TtlScanQty").Distinct(), Is.EqualTo(new[] { "0" }));
        }

        [Test]
        public void Scan_file_uploads_the_barcodes_reloads_and_shows_the_summary()
        {
            load();
            string file = Path.Combine(Setup.Folder, "scan.txt");
            // Four lines, with SH001 twice in different case and a trailing newline.
            File.WriteAllText(file, "SH001\nsh001\nRS001\nWL001\n");

            // Yes confirms the scan, and the path answers the file dialog.
            Ui.Answer("Yes", file);
            Ui.Click(audit, "btnScanFile_Click");
            // Waits until the summary window has been shown; its heading is recorded after Form5:.
            Ui.Pump(() => Ui.Seen.Any(s => s.StartsWith("Form5")));

            // The upload is named file plus the extension, whatever the local name, and the
            // trailing empty line is not counted, so four barcodes.
            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Please save scan qty otherwise it will clear.", "Do you want to scan barcode file ?", "Form5: Barcode file file.txt: 4 barcodes scanned." }));
            // Counts match without case, so SH001 gets 2, and both WL001 rows get 1, unlike a
            // typed scan, which marks only the first.
            Assert.That(column("dgv_ScanQty"), Is.EqualTo(new[] { "2", "0", "0", "0", "0", "1", "0", "1", "1" }));
            Form5 summary = Ui.Field<Form5>(audit, "obj_form");
            Assert.That(Ui.Field<ListBox>(summary, "lst_not_in_file").Items, Is.EqualTo(new[] { "SH002", "JN001", "JN002" }));

            // A spreadsheet goes up byte for byte.
            string sheet = Path.Combine(Setup.Folder, "scan.xlsx");
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(sheet, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = document.AddWorkbookPart();
                WorksheetPart part = book.AddNewPart<WorksheetPart>();
                // Plain string cells that hold the text directly, rather than shared strings.
                part.Worksheet = new Worksheet(new SheetData(new[] { "JN002", "JN002" }.Select(code => new Row(new Cell { DataType = CellValues.String, CellValue = new CellValue(code) }))));
                book.Workbook = new Workbook(new Sheets(new Sheet { Id = book.GetIdOfPart(part), SheetId = 1, Name = "Scan" }));
            }
            Ui.Seen.Clear();
            Ui.Answer("Yes", sheet);
            Ui.Click(audit, "btnScanFile_Click");
            Ui.Pump(() => Ui.Seen.Any(s => s.StartsWith("Form5")));
            // The heading now names the sheet upload and its two cells.
            Assert.That(Ui.Seen.Last(), Is.EqualTo("Form5: Barcode file file.xlsx: 2 barcodes scanned."));
            Assert.That(cell(row_of("JN002"), "dgv_ScanQty"), Is.EqualTo("2"));
        }

        [Test]
        public void Show_barcode_files_opens_the_summary_of_the_last_load()
        {
            load();
            Ui.Answer();
            Ui.Click(audit, "btnShowBarcodeFiles_Click");

            // After a load without a file the summary exists and shows the no-file heading;
            // compare the first test.
            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Form5: No barcode file scanned." }));
        }

        [Test]
        public void Search_in_grid_finds_the_next_row_and_wraps_to_the_top()
        {
            load();
            // Ctrl+F on the audit window opens the search window.
            Ui.Call(audit, "Form4_KeyDown", audit, new KeyEventArgs(Keys.F | Keys.Control));
            Form8 search = Ui.Open<Form8>();
            Assert.That(search.Visible);
            search.txt_search.Text = "sh";

            // Mono keeps earlier rows selected, so each search starts from none.
            Func<int> next = () => { grid.ClearSelection(); search.btn_Search.PerformClick(); return grid.SelectedRows.Count == 0 ? -1 : grid.SelectedRows[0].Index; };
            // Each search goes on from the row after the last hit, in grid order.
            Assert.That(new[] { next(), next(), next(), next() }, Is.EqualTo(new[] { 0, 1, 2, 5 }));
            // Past the last hit the search finds nothing and reports No records found.; the search
            // after that starts again at row 0.
            Assert.That(next(), Is.EqualTo(-1));
            Assert.That(Ui.Field<Label>(audit, "tts_msg").Text, Is.EqualTo("No records found."));
            Assert.That(next(), Is.EqualTo(0));

            search.Close();
            Ui.Click(audit, "btnSearchInGrid_Click");
            // The hidden window is shown again, not a new one.
            Assert.That(Ui.Open<Form8>(), Is.SameAs(search));
            Assert.That(search.Visible);
        }

        [Test]
        public void Double_click_shows_the_item_movement()
        {
            load();
            Ui.Call(audit, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["dgv_ProductName"].Index, row_of("SH001")));
            Form6 movement = Ui.Open<Form6>();
            DataGridView moves = Ui.Field<DataGridView>(movement, "dataGridView1");
            // Movement rows arrive after the window opens, so the test waits for them.
            Ui.Pump(() => moves.Rows.Count > 0);

            Assert.That(movement.Visible);
            // Running balance for SH001, one row per movement.
            Assert.That(moves.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Balance"].Value)), Is.EqualTo(new[] { "12.00", "10.00" }));

            Ui.Field<ComboBox>(movement, "cmb_item").SelectedValue = "301";
            Ui.Click(movement, "btn_show_Click");
            Ui.Pump(() => moves.Rows.Count == 1);
            Assert.That(Convert.ToString(moves.Rows[0].Cells["Voucher No"].Value), Is.EqualTo("OP-1"));
            movement.btn_close.PerformClick();
            // The close button hides the window.
            Assert.That(movement.Visible, Is.False);
        }

        [Test]
        public void Excess_to_purchase_and_short_to_damage_hand_on_their_lists()
        {
            load();
            Ui.Answer("Yes");
            Ui.Click(audit, "btn_open_purchase_Click");
            // With nothing in excess, the purchase button only reports that there are no records.
            Assert.That(Ui.Seen.Last(), Is.EqualTo("There is no any records."));

            // SH003 has stock 0, so one plus makes it excess with difference -1.
            press("dgv_Scan_Sum", row_of("SH003"));
            // One Yes for each button's confirmation.
            Ui.Answer("Yes", "Yes");
            Ui.Click(audit, "btn_open_purchase_Click");
            Form9 purchase = Ui.Open<Form9>();
            Ui.Click(audit, "btn_open_dmage_Click");
            Form9 damage = Ui.Open<Form9>();

            DataTable excess = (DataTable)Ui.Field<DataGridView>(purchase, "dataGridView1").DataSource;
            // Each row carries name, barcode and the difference, which is negative for excess.
            Assert.That(excess.Rows[0].ItemArray, Is.EqualTo(new[] { "Cotton Shirt", "SH003", "-1.00" }));
            Assert.That(Ui.Field<LinkLabel>(purchase, "lnk_entry").Text, Does.Contain("PurchaseEntry.aspx?stock_audit=" + Uri.EscapeDataString(Form4.http_Server + "/excess_stock")));
            // The other eight rows are all short, since none of them has been scanned.
            Assert.That(((DataTable)Ui.Field<DataGridView>(damage, "dataGridView1").DataSource).Rows.Count, Is.EqualTo(8));
        }

        [Test]
        public void Local_server_answers_the_excess_and_short_lists()
        {
            load();
            press("dgv_Scan_Sum", row_of("SH003"));

            using (WebClient client = new WebClient())
            {
                string excess = client.DownloadString(Form4.http_Server + "/excess_stock");
                Assert.That(client.ResponseHeaders["Access-Control-Allow-Origin"], Is.EqualTo("*"));
                string shortage = client.DownloadString(Form4.http_Server + "/short_stock");
                JavaScriptSerializer json = new JavaScriptSerializer();
                // Each answer is the JSON of the form's list at the moment of the request.
                Assert.That(excess, Is.EqualTo(json.Serialize(audit.list_excessStock)));
                Assert.That(shortage, Is.EqualTo(json.Serialize(audit.list_shortStock)));
                // Quantities go out as formatted strings.
                Assert.That(excess, Does.Contain("\"barcode\":\"SH003\",\"qty\":\"-1.00\""));
            }
        }

        [Test]
        public void Export_scanned_rows_writes_a_csv_of_the_rows_with_a_scan()
        {
            load();
            scan("SH002");
            press("dgv_Scan_Sum", row_of("JN001"));
            press("dgv_Scan_Sub", row_of("RS001"));
            // Given without an extension; the export appends .csv.
            string file = Path.Combine(Setup.Folder, "scanned");

            Ui.Answer("Yes", file);
            Ui.Click(audit, "btnExportCSV_Click");

            Assert.That(Ui.Seen.Last(), Is.EqualTo("File created successfully."));
            string[] lines = File.ReadAllLines(file + ".csv");
            // Header plus the SH002 and JN001 rows; RS001, pressed down from nothing, is left out.
            Assert.That(lines.Length, Is.EqualTo(3));
            Assert.That(lines[0], Does.StartWith("\"SN\",\"Product Name\",\"Group Name\""));
            // SN is the grid row number counted from 1 (SH002 sits at index 1), and the product
            // name is filled in although the grid blanks it on repeated rows.
            Assert.That(lines[1], Does.StartWith("\"2\",\"Cotton Shirt\",\"Garments\",\"PCS\",\"499.00\""));
            Assert.That(lines[2], Does.StartWith("\"4\",\"Denim Jeans\""));
        }

        [Test]
        public void Export_grid_writes_an_xlsx_of_the_visible_grid()
        {
            load();
            // Files present before the export, so the new one can be told apart.
            string[] before = Directory.GetFiles(Environment.CurrentDirectory, "YES_BM_PRODUCT_LIST*.xlsx");

            Ui.Answer();
            Ui.Click(audit, "btnGrid_Click");
            // Done marks the end of the export.
            Ui.Pump(() => Ui.Seen.Contains("Done"));

            string file = Directory.GetFiles(Environment.CurrentDirectory, "YES_BM_PRODUCT_LIST*.xlsx").Except(before).Single();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(file, false))
            {
                List<Row> rows = document.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Row>().ToList();
                // Header row plus the nine grid rows.
                Assert.That(rows.Count, Is.EqualTo(10));
                Assert.That(rows[0].Elements<Cell>().Select(c => c.CellValue.Text).Take(3), Is.EqualTo(new[] { "Product Name", "Group Name", "Unit" }));
                Assert.That(rows[1].Elements<Cell>().First().CellValue.Text, Is.EqualTo("Cotton Shirt"));
            }
        }

        [Test]
        public void Help_opens_the_help_window()
        {
            // Null event args are enough for the handler to open the help window.
            Ui.Call(audit, "linkLabel_help_LinkClicked", audit, null);

            Assert.That(Ui.Open<Form7>().Visible);
        }

        [Test]
        public void Close_asks_and_no_keeps_the_window_open()
        {
            Ui.Answer("No");
            // No to the close question cancels the close.
            audit.Close();

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Do you want to close ?" }));
            // The window stays shown and undisposed, so the shared fixture can go on using it.
            Assert.That(audit.Visible && !audit.IsDisposed);
        }
    }
}
