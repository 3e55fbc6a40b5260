/*
 * Fills a checked list with the "name" of each entry in the "d" list of a JSON reply, then moves
 * the selection to and from a comma-separated text. The caller sets the JSON with set_source_json
 * before calling fill_data, and calls set_value_selected only after that, since it can check only
 * items already in the list. get_value_selected returns the checked names in the same comma form,
 * so the text can go back into set_value_selected later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiniJSON;

namespace GST_TOOL
{
    // The group picker of the audit window's "Group Name" box. Form4 handles its closing: it
    // hides the window and takes the checked groups.
    public partial class Form10 : Form
    {
        private string source_json = "";

        public Form10()
        {
            InitializeComponent();
        }

        public void set_source_json(string json)
        {
            source_json = json;
        }

        public void fill_data()
        {
            try
            {
                chk_groups.Items.Clear();
                // The reply must be an object whose "d" key holds a list; entries without "name"
                // are skipped. A parse failure is logged and leaves the list empty, because it was
                // cleared first.
                var dict_1 = MiniJSON.Json.Deserialize(source_json) as Dictionary<string, object>;
                foreach (object obj in dict_1["d"] as List<object>)
                {
                    Dictionary<string, object> dict = obj as Dictionary<string, object>;
                    if (dict.Keys.Contains("name"))
                        chk_groups.Items.Add(Convert.ToString(dict["name"]));
                }
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        public void set_value_selected(string text)
        {
            // Names are trimmed and lower-cased on both sides. For example, "Dairy, bakery "
            // checks the items "dairy" and "Bakery", and unchecks every other item.
            List<string> names = text.Split(',').Select(name => name.Trim().ToLower()).ToList();
            for (int i = 0; i < chk_groups.Items.Count; i++)
                chk_groups.SetItemChecked(i, names.Contains(Convert.ToString(chk_groups.Items[i]).Trim().ToLower()));
        }

        public string get_value_selected()
        {
            // Names are joined with "," and no space, which set_value_selected splits and trims
            // again.
            return string.Join(",", chk_groups.CheckedItems.Cast<object>().Select(Convert.ToString));
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
