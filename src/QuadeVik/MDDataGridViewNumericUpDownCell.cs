/*
 * Lets a DataGridView column edit decimal values with a spin box. The cell holds the range and the
 * number of decimal places. When editing starts, the grid creates the control named by EditType,
 * and InitializeEditingControl gives it that range and the cell's current text, clamped into the
 * range. While editing, a change of the spin box marks the current cell dirty, and on commit the
 * grid reads the value back as text with the cell's decimal places. Clone carries the three
 * settings to copied cells, and SetValue skips writing a value equal to the one already held.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QuadeVik
{
    /// <summary>
    /// A DataGridView cell that edits its value with a NumericUpDown.
    /// </summary>
    public class MDDataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public int DecimalPlaces { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }

        public MDDataGridViewNumericUpDownCell()
        {
            // Minimum keeps the decimal default of 0, so a new cell spans 0 to 100.
            Maximum = 100;
        }

        public override Type EditType
        {
            get { return typeof(MDDataGridViewNumericUpDownEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex_, object initialFormattedValue_, DataGridViewCellStyle cellStyle_)
        {
            // The text box cell's own initialization is left out: under Mono it puts a text box in
            // place of this cell's editing control.
            MDDataGridViewNumericUpDownEditingControl control = (MDDataGridViewNumericUpDownEditingControl)DataGridView.EditingControl;
            control.ApplyCellStyleToEditingControl(cellStyle_);
            // DecimalPlaces and the range are set before Value because NumericUpDown rejects a
            // Value outside Minimum..Maximum with an ArgumentOutOfRangeException.
            control.DecimalPlaces = DecimalPlaces;
            control.Minimum = Minimum;
            control.Maximum = Maximum;
            decimal value;
            if (!decimal.TryParse(Convert.ToString(initialFormattedValue_), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                value = Minimum;
            }
            // With the range 0 to 100, "150" gives 100, while "abc" or an empty cell gives 0.
            // Under a culture with a decimal comma, "42,5" gives 42.5.
            control.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        /// <summary>
        /// Setting the value that the cell already holds changes nothing, so it raises no
        /// CellValueChanged (Mono's grid compares boxed values by reference).
        /// </summary>
        protected override bool SetValue(int rowIndex_, object value_)
        {
            // Equals on two boxed decimals compares their values, so 2 and 2.00 count as equal. A
            // value of another type, such as an int, never equals a decimal and is passed on to
            // the base.
            return Equals(GetValue(rowIndex_), value_) || base.SetValue(rowIndex_, value_);
        }

        public override object Clone()
        {
            MDDataGridViewNumericUpDownCell cell = (MDDataGridViewNumericUpDownCell)base.Clone();
            cell.DecimalPlaces = DecimalPlaces;
            cell.Minimum = Minimum;
            cell.Maximum = Maximum;
            return cell;
        }
    }

    internal class MDDataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            // With DecimalPlaces 2, a Value of 3.5 gives "3.50" in the current culture.
            get { return Value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
            set { Value = decimal.Parse(Convert.ToString(value), CultureInfo.CurrentCulture); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle cellStyle_)
        {
            Font = cellStyle_.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData_, bool dataGridViewWantsInputKey_)
        {
            // The arrow keys step the value instead of moving to another cell.
            Keys key = keyData_ & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || !dataGridViewWantsInputKey_;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context_)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll_)
        {
        }

        protected override void OnValueChanged(EventArgs e_)
        {
            base.OnValueChanged(e_);
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                // NotifyCurrentCellDirty tells the grid that the cell holds an uncommitted edit,
                // so the grid reads the formatted value when the edit ends. The null check covers
                // changes made before any grid is assigned.
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
