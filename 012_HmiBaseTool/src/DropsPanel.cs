using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.BaseTool
{
    /// <summary>
    /// The list that CustomComboBox shows in its drop-down. Clicking an item selects it and raises
    /// SelectedChanged.
    /// </summary>
    public class DropsPanel : ListBox
    {
        public delegate object ItemDataBindHandler(object index);

        /// <summary>
        /// Gives the item at an index of the owner's data source, for DataBind.
        /// </summary>
        public event ItemDataBindHandler ItemDataBind;

        public event EventHandler SelectedChanged;

        private IList<string> internalList;

        public DropsPanel()
        {
            IntegralHeight = false;
        }

        /// <summary>
        /// The texts listed; setting them replaces the items.
        /// </summary>
        public IList<string> InternalList
        {
            get { return internalList; }
            set
            {
                internalList = value;
                Items.Clear();
                if (value != null) Items.AddRange(value.Cast<object>().ToArray());
                if (OwnerItems == null) return;
                OwnerItems.Clear();
                if (value != null) OwnerItems.AddRange(value.Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// The owner combo's native items, kept equal to the texts listed: its SelectedIndex and
        /// SelectedItem read them.
        /// </summary>
        public ComboBox.ObjectCollection OwnerItems { get; set; }

        /// <summary>
        /// The selected text; setting it selects the item with that text.
        /// </summary>
        public new string SelectedValue
        {
            get { return SelectedIndex < 0 ? null : Convert.ToString(Items[SelectedIndex]); }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public bool IsSorted
        {
            get { return Sorted; }
            set { Sorted = value; }
        }

        public int MaxItemsToShow { get; set; } = 8;

        /// <summary>
        /// Lists the owner's data source again, item by item through ItemDataBind, each by its
        /// DisplayMember (the owner's, which it hands on).
        /// </summary>
        public void DataBind()
        {
            var texts = new List<string>();
            for (int i = 0; ItemDataBind != null; i++)
            {
                object item;
                try
                {
                    item = ItemDataBind(i);
                }
                catch (ArgumentOutOfRangeException)
                {
                    break;
                }
                texts.Add(GetItemText(item));
            }
            InternalList = texts;
        }

        /// <summary>
        /// The items are owner-drawn (the combo sets DrawMode): each shows its text.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IndexFromPoint(e.Location) >= 0) SelectedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
