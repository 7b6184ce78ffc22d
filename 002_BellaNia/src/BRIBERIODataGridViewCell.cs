/*
 * Gives a grid column a text cell that edits through a combo box and checks the typed value
 * against the row's command type. The grid creates the control named by EditType and hands it to
 * InitializeEditingControl. That method fills the control from the
 * BRIBERIODataGridViewCBCellAttributes in the cell's Tag. Each text or selection change marks the
 * cell dirty. Validation reads the CommandAttribute in the row's Tag: string values are wrapped in
 * single quotes, byte-array values pass as typed, and int values must parse. On Mono,
 * ParseFormattedValue runs the same check before the text is committed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BellaNia
{
    /// <summary>
    /// Text cell whose editor is a combo box. Its choices, drop-down style and read-only flag come
    /// from a BRIBERIODataGridViewCBCellAttributes held in the cell's Tag; with no such Tag the editor
    /// only shows the cell text.
    /// </summary>
    public class BRIBERIODataGridViewComboBoxCell : DataGridViewTextBoxCell
    {
        public BRIBERIODataGridViewComboBoxCell()
            : base()
        {
        }
        /// <summary>
        /// The cell has no fields of its own, so the base copy is the whole clone.
        /// </summary>
        public override object Clone()
        {
            return base.Clone();
        }

        /// <summary>
        /// The grid can reuse one editing control across cells, so items, drop-down style and
        /// Enabled are set again on every edit start.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {       
            // Any exception during setup is caught and ignored, and the control keeps whatever
            // state it had reached.
            try
            {
                // Mono's text box cell would put its own TextBox in place of the combo box.
                if (Type.GetType("Mono.Runtime") == null)
                    base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

                // EditingControl is the instance of EditType that the grid created for this edit.
                BRIBERIODataGridViewComboBoxEditingControl ctrl = 
                    this.DataGridView.EditingControl as BRIBERIODataGridViewComboBoxEditingControl;

                ctrl.Items.Clear();

                BRIBERIODataGridViewCBCellAttributes cellAttributes = this.Tag as BRIBERIODataGridViewCBCellAttributes;

                if (cellAttributes != null)
                {
                    string[] strs = cellAttributes.Choices;
                    if (cellAttributes.Choices == null)
                    {
                        // With null Choices the list holds only the current value: a cell holding
                        // "abc" offers the single item "abc".
                        strs = new String[] { (string) this.Value };
                    }
                    else
                    {
                        strs = cellAttributes.Choices;
                    }

                    ctrl.Items.AddRange(strs);
                    ctrl.DropDownStyle = cellAttributes.CbStyle;
                    // A read-only attribute set disables the control, so the value shows but
                    // cannot be changed.
                    ctrl.Enabled = !cellAttributes.BReadOnly;
                }
                else
                {
                    // Without attributes the single item is the cell text, or empty for a
                    // non-string value, and selecting it makes it show in a drop-down list.
                    ctrl.DropDownStyle = ComboBoxStyle.DropDownList;
                    ctrl.Enabled = true;
                    ctrl.Items.Add(this.Value as string ?? String.Empty);
                    ctrl.SelectedIndex = 0;
                }
                // Set after the style: while the control is still a drop-down list (as made, or from
                // the previous cell), Mono's combo box keeps no text that is not among its items.
                ctrl.Text = (string) this.Value;

                // IndexOf returns -1 when the initial value is not an item, and then the selection
                // stays as Text left it; with items {"A","B"} and "B", index 1 is selected.
                int selectedIndex = ctrl.Items.IndexOf(initialFormattedValue);
                if (-1 != selectedIndex)
                {
                    ctrl.SelectedIndex = selectedIndex;
                }
            }
            catch (Exception)
            {  
            }
        }

        // Mono's grid takes the edited text into the cell before it validates the editing control, and
        // never validates it when the keys were typed with the focus on the grid: the control's check
        // runs here, before the text is taken; a refused text is not taken and the edit stays open.
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            BRIBERIODataGridViewComboBoxEditingControl ctrl = this.DataGridView.EditingControl as BRIBERIODataGridViewComboBoxEditingControl;
            // ctrl is null when the grid's current editor is not this control type, and then the
            // text is parsed unchecked.
            if (Type.GetType("Mono.Runtime") != null && ctrl != null)
            {
                if (!ctrl.ValidateText())
                {
                    throw new FormatException();
                }
                // The text is reread after the check, because the check may have rewritten it, for
                // example wrapping abc as 'abc'.
                formattedValue = ctrl.EditingControlFormattedValue;
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override Type EditType
        {
            get
            {
                // The grid creates one control of this type to edit the cell.
                return typeof(BRIBERIODataGridViewComboBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {           
                return typeof(String);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // New rows start with an empty string, which matches ValueType.
                return "";
            }
        }


    }

    /// <summary>
    /// A combo box that the grid drives through IDataGridViewEditingControl. It starts as a
    /// drop-down list until InitializeEditingControl sets the style from the cell.
    /// </summary>
    public class BRIBERIODataGridViewComboBoxEditingControl : ComboBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// The grid assigns this through EditingControlDataGridView, and the change handlers and
        /// validation use it.
        /// </summary>
        private DataGridView dataGridView;
        private bool valueChanged = false;
        int rowIndex;

        public BRIBERIODataGridViewComboBoxEditingControl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

         #region IDataGridViewEditingControl

        public DataGridView EditingControlDataGridView {
          get {
            return dataGridView;
          }
          set {
            dataGridView = value;
          }
        }

        /// <summary>
        /// The formatted value is just Text; setting a non-string value is ignored.
        /// </summary>
        public object EditingControlFormattedValue {
          get {
            return this.Text;
          }
          set {
            if (value is String)
            {
                this.Text = (String)value;
                // The grid sets the value last as the edit opens; it stays selected, so typing replaces it.
                this.SelectAll();
            }
          }
        }

        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context) {
          return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(
            DataGridViewCellStyle dataGridViewCellStyle) {
          this.Font = dataGridViewCellStyle.Font;
          this.ForeColor = dataGridViewCellStyle.ForeColor;
          this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex {
          get {
            return rowIndex;
          }
          set {
            rowIndex = value;
          }
        }

        /// <summary>
        /// If the grid does not want the key, the control takes it. Otherwise the control takes
        /// only Return, Escape, Up and Down. Masking with KeyCode drops modifiers, so Shift+Up
        /// still counts as Up.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
          if (!dataGridViewWantsInputKey) {
            return true;
          }
          switch (key & Keys.KeyCode) {
            case Keys.Return:
            case Keys.Escape:
            case Keys.Up:
            case Keys.Down:
              return true;

            default:
              return false;
          }
        }

        /// <summary>
        /// No preparation is needed; selecting the text happens in the formatted-value setter.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll) {          
        }

        public bool RepositionEditingControlOnValueChange {
          get {
            return false;
          }
        }

        public bool EditingControlValueChanged {
          get {
            return valueChanged;
          }
          set {
            valueChanged = value;
          }
        }

        public Cursor EditingPanelCursor {          
          get {
            return base.Cursor;
          }
        }

        #endregion

        /// <summary>
        /// Text and selection changes both flag the edit and mark the current cell dirty. This
        /// relies on the grid having set EditingControlDataGridView first.
        /// </summary>
        protected override void OnTextChanged(EventArgs eventargs)
        {
            valueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(eventargs);
        }
        protected override void OnSelectedIndexChanged(EventArgs eventargs)
        {
            valueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnSelectedIndexChanged(eventargs);
        }
        /// <summary>Runs the check below as validation does; false when it refuses the text.</summary>
        internal bool ValidateText()
        {
            // Cancel starts false and only the check below sets it.
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            OnValidating(e);
            return !e.Cancel;
        }

        /// <summary>
        /// Only rows whose Tag is exactly a CommandAttribute are checked. String, byte-array and
        /// int rows never reach base.OnValidating, so Validating subscribers run only for other
        /// data types.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (this.dataGridView.CurrentRow.Tag == null || this.dataGridView.CurrentRow.Tag.GetType() != typeof(CommandAttribute))
            {
                return;
            }

            CommandAttribute attribute = this.dataGridView.CurrentRow.Tag as CommandAttribute;
            // Examples: "" becomes "''", "'" becomes "''", "abc" becomes "'abc'", "'abc" becomes
            // "'abc'", and "'x'" is unchanged.
            if (attribute.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_STRING)
            {
                String str = this.EditingControlFormattedValue as String;
                if (str.Length == 0)
                {
                    str = "''";
                }
                else if (str.StartsWith("'") && str.Length == 1)
                {
                    str += "'";
                }
                else
                {
                    if (!str.StartsWith("'")) str = "'" + str;
                    if (!str.EndsWith("'")) str += "'"; 
                }
                this.EditingControlFormattedValue = str;
                // The quoted text is written to both the control and the current cell, so the cell
                // holds it even if the edit is not committed.
                this.dataGridView.CurrentCell.Value = str;
            }
            else if (attribute.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_BYTES_ARRAY)
            {
                String str = this.EditingControlFormattedValue as String;
                // Byte-array text is stored in the cell without any check.
                this.dataGridView.CurrentCell.Value = str;
            }
            else if (attribute.DataType == CommandAttribute.DPL_DATA_TYPE.DPL_DT_INT)
            {
                String str = this.EditingControlFormattedValue as String;
                try
                {
                    // The parsed number is discarded; the call only tests the text. "12a" raises
                    // FormatException and "3000000000" raises OverflowException.
                    System.Convert.ToInt32(str);
                }
                catch (FormatException)
                {
                    MessageBox.Show(
                        string.Format(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_NUMERIC_DATA"), attribute.Name),
                        System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Cancel = true;
                    // A format error also puts attribute.Value back in the control. An overflow
                    // keeps the typed text, and both cancel validation.
                    this.EditingControlFormattedValue = attribute.Value;
                }
                catch (OverflowException)
                {
                    MessageBox.Show(
                        string.Format(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_NUMERIC_VALUE"), attribute.Name),
                        System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Cancel = true;
                }
            }
            else
            {
                base.OnValidating(e); 
            }
        }           
    }

    /// <summary>
    /// Settings the cell reads from its Tag at each edit start. Null Choices means the list offers
    /// only the current value.
    /// </summary>
    public class BRIBERIODataGridViewCBCellAttributes
    {
        private string[] choices;
        private bool bReadOnly;
        private ComboBoxStyle cbStyle;

        public string[] Choices
        {
            get
            {
                return this.choices;
            }
            set
            {
                this.choices = value;
            }
        }

        public bool BReadOnly
        {
            get
            {
                return this.bReadOnly;
            }
            set
            {
                this.bReadOnly = value;
            }
        }

        public ComboBoxStyle CbStyle
        {
            get
            {
                return this.cbStyle;
            }
            set
            {
                this.cbStyle = value;
            }
        }

        public BRIBERIODataGridViewCBCellAttributes(string[] choices, ComboBoxStyle style, bool bReadOnly)
        {
            this.Choices = choices;
            this.CbStyle = style;
            this.BReadOnly = bReadOnly;
        }

    }
}
