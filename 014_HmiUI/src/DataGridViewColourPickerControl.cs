using System;
using System.Windows.Forms;
using System.Drawing;
using OfficePickers.ColorPicker;

namespace Hmi.UI
{
    class DataGridViewColourPickerControl : ComboBoxColorPicker, IDataGridViewEditingControl
    {

        //Stores the view in which an instance of this control is hosted.
        DataGridView MyDataGridView
        {
            get;
            set;
        }

        //Determines whether the value of the editing control has changed.
        bool ValueChanged
        {
            get;
            set;
        }

        //Stores the index of the given cell. An index of -1 indicates that //the editing control is not in a DataGridView.
        int RowIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Only the font is taken from the cell style; colours of the style are ignored.
        /// </summary>
        public void ApplyCellStyleToEditingControl(System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }

        // Implements the IDataGridViewEditingControl.EditingControlDataGridView
        // property.
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return MyDataGridView;
            }
            set
            {
                MyDataGridView = value;
            }

        }

        // Implements the IDataGridViewEditingControl.EditingControlFormattedValue
        // property.
        public object EditingControlFormattedValue
        {
            get
            {
                return base.Color;
            }
            // The formatted value must be a Color; anything else throws InvalidCastException in
            // the cast.
            set
            {
                base.Color = (Color)value;
            }
        }

        // Implements the IDataGridViewEditingControl.EditingControlRowIndex   
        // property.
        public int EditingControlRowIndex
        {
            get
            {
                return RowIndex;
            }
            set
            {
                RowIndex = value;
            }
        }

        // Implements the IDataGridViewEditingControl.EditingControlValueChanged  
        // property.
        public bool EditingControlValueChanged
        {
            get
            {
                return ValueChanged;
            }
            set
            {
                ValueChanged = value;
            }
        }


        /// <summary>
        /// Arrow, Home, End and Page keys always stay with the picker so it can move between
        /// colours; other keys go to the grid when it wants them.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Let the color picker handle the keys listed.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;

                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        // Implements the IDataGridViewEditingControl.EditingPanelCursor
        // property.
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.Default;
            }
        }

        // Implements the 
        // IDataGridViewEditingControl.PrepareEditingControlForEdit method.
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        // Implements the IDataGridViewEditingControl
        // .RepositionEditingControlOnValueChange property.
        public bool RepositionEditingControlOnValueChange
        {
            // Changing the colour never resizes the cell, so the grid need not move the control.
            get
            {
                return false;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        //Event Handler
        public override void OnSelectedColorChanged(EventArgs e)
        {
            // Marks the cell dirty so the grid commits the new colour when editing ends.
            ValueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);

            // Every colour-picker cell in the edited row gets the same colour, not just the
            // current cell. RowIndex must be a valid row here; -1 throws.
            foreach (DataGridViewCell dataGridViewCell in MyDataGridView.Rows[RowIndex].Cells)
            {
                if (dataGridViewCell is DataGridViewColourPickerCell)
                {
                    // Assigns only when different, to avoid repeated change handling for equal
                    // colours.
                    if (((DataGridViewColourPickerCell)dataGridViewCell).Color != this.Color)
                        ((DataGridViewColourPickerCell)dataGridViewCell).Color = this.Color;
                }
            }

            base.OnSelectedColorChanged(e);
        }

    }

}
