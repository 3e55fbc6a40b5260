// Stand-in for the check box combo box control that Form4's "Group Name" box uses: a ComboBox
// whose items each carry a Selected flag. Picking an item toggles it, and the box then shows the
// names of the selected items joined by ",". Only the members that the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GST_TOOL
{
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; }
    }

    public class CheckBoxComboBox : ComboBox
    {
        public CheckBoxProperties CheckBoxProperties { get; set; }
        public string DisplayMemberSingleItem { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                bool selected = Convert.ToBoolean(FilterItemOnProperty(item, "Selected"));
                string text = Convert.ToString(string.IsNullOrEmpty(DisplayMemberSingleItem) ? item : FilterItemOnProperty(item, DisplayMemberSingleItem));
                Color fore = CheckBoxProperties != null ? CheckBoxProperties.ForeColor : e.ForeColor;
                TextRenderer.DrawText(e.Graphics, (selected ? "[x] " : "[ ] ") + text, e.Font, e.Bounds, fore, TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            object item = SelectedItem;
            PropertyDescriptor selected = item == null ? null : TypeDescriptor.GetProperties(item)["Selected"];
            if (selected != null)
            {
                selected.SetValue(item, !(bool)selected.GetValue(item));
                string text = Convert.ToString(FilterItemOnProperty(item, "NameConcatenated"));
                BeginInvoke(new Action(() => Text = text));
            }
            base.OnSelectionChangeCommitted(e);
        }
    }

    public class ListSelectionWrapper<T> : List<ListSelectionWrapper<T>.ObjectSelectionWrapper>
    {
        public class ObjectSelectionWrapper
        {
            private readonly ListSelectionWrapper<T> owner;
            public T Item { get; private set; }

            public ObjectSelectionWrapper(ListSelectionWrapper<T> owner, T item)
            {
                this.owner = owner;
                Item = item;
            }

            public string Name
            {
                get { return Convert.ToString(typeof(T).GetProperty(owner.name_property).GetValue(Item, null)); }
            }

            public bool Selected { get; set; }

            public string NameConcatenated
            {
                get { return owner.NameConcatenated; }
            }
        }

        private readonly string name_property;

        public ListSelectionWrapper(IEnumerable<T> source, string nameProperty)
        {
            name_property = nameProperty;
            foreach (T item in source)
                Add(new ObjectSelectionWrapper(this, item));
        }

        public string NameConcatenated
        {
            get { return string.Join(",", this.Where(item => item.Selected).Select(item => item.Name)); }
        }
    }

    public class Status
    {
        public Status(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class StatusList : List<Status>
    {
    }
}
