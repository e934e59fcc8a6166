using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace melrorio
{
    /// <summary>
    /// Implementación de un control Grid view con más prestaciones.
    ///   - Edición de filas/subitems cerrado con escape
    /// </summary>
    internal class xx_EditComboBox : ComboBox
    {
        int m_subItemIndex = -1;
        List<int> m_itemIndices = new List<int>();
        string m_initialText = "";
        System.Windows.Forms.Keys m_pressedKey;

        /// <summary>
        /// The zero-based index of the subitem this control represents
        /// </summary>
        public int SubItemIndex
        {
            get { return m_subItemIndex; }
            set { m_subItemIndex = value; }
        }
        /// <summary>
        /// The index of the item to which this control is attached
        /// </summary>
        public List<int> ItemIndices
        {
            get { return m_itemIndices; }
            set { m_itemIndices = value; }
        }
        /// <summary>
        /// Was the Enter or the tab key pressed when the control lost focus?
        /// </summary>
        public Keys KeyPressed
        {
            get { return m_pressedKey; }
        }
        public string InitialText
        {
            set {
                int index = 0;
                if (Items.Contains(value)) index = Items.IndexOf(value);
                else index = Items.Add(value);
                this.SelectedIndex = index;
                m_initialText = value;
            }
        }
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
                return true;
            return base.IsInputKey(keyData);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            m_pressedKey = e.KeyCode;

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                this.OnLostFocus(new EventArgs());
            else if (e.KeyCode == Keys.Escape)
            {
                //Reset the value:
                this.Text = m_initialText;
                this.OnLostFocus(new EventArgs());
            }
        }
    }

    /// <summary>
    /// EventArgs class for editing a subitem in a xx_ListView
    /// </summary>
    public class xx_LabelEditEventArgs : LabelEditEventArgs
    {
        int m_subItemIndex = -1;
        List<int> m_itemIndices = new List<int>();

        /// <summary>
        /// Instantiates a new instance of the xx_LabelEditEventArgs
        /// This constructor is used when the subitem is left unmodified
        /// </summary>
        /// <param name="items">The selected items index</param>
        /// <param name="subItem">The index of the subitem</param>
        public xx_LabelEditEventArgs(List<int> items, int subItem)
            : base(items[0])
        {
            m_subItemIndex = subItem;
            m_itemIndices = items;
        }
        /// <summary>
        /// Instantiates a new instance of the xx_LabelEditEventArgs
        /// This constructor is used when the subitem was modified
        /// </summary>
        /// <param name="items">The selected items index</param>
        /// <param name="subItem">The index of the subitem</param>
        /// <param name="label">The new value of the subitem</param>
        public xx_LabelEditEventArgs(List<int> items, int subItem, string label)
            : base(items[0], label)
        {
            m_subItemIndex = subItem;
            m_itemIndices = items;
        }
        /// <summary>
        /// The index of the subitem being modified
        /// </summary>
        public int SubItem
        {
            get { return m_subItemIndex; }
        }
        /// <summary>
        /// The index of the selected items
        /// If multiple items are selected only the first one will be modified
        /// all the others will be set to the same value
        /// </summary>
        public List<int> Items
        {
            get { return m_itemIndices; }
        }
    }

    /// <summary>
    /// This control is used when editing a subitem from a grid
    /// </summary>
    internal class xx_EditTextBox : TextBox
    {
        int m_subItemIndex = -1;
        List<int> m_itemIndices = new List<int>();
        string m_initialText = "";
        System.Windows.Forms.Keys m_pressedKey;

        /// <summary>
        /// The zero-based index of the subitem this control represents
        /// </summary>
        public int SubItemIndex
        {
            get { return m_subItemIndex; }
            set { m_subItemIndex = value; }
        }
        /// <summary>
        /// The index of the item to which this control is attached
        /// </summary>
        public List<int> ItemIndices
        {
            get { return m_itemIndices; }
            set { m_itemIndices = value; }
        }
        /// <summary>
        /// Was the Enter or the tab key pressed when the control lost focus?
        /// </summary>
        public Keys KeyPressed
        {
            get { return m_pressedKey; }
        }
        public string InitialText
        {
            set { 
                base.Text = value; 
                m_initialText = value; 
            }
        }
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
                return true;
            return base.IsInputKey(keyData);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            m_pressedKey = e.KeyCode;

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                this.OnLostFocus(new EventArgs());
            else if (e.KeyCode == Keys.Escape)
            {
                //Reset the value:
                this.Text = m_initialText;
                this.OnLostFocus(new EventArgs());
            }
        }
    }
    /// <summary>
    /// xx_ListView is a derived class from ListView that supports 
    /// editing of the subitems
    /// </summary>
    public class xx_ListView : ListView
    {
        public delegate void SubItemEditEventHandler(object sender, xx_LabelEditEventArgs e);
        public event SubItemEditEventHandler BeforeSubItemEdit;
        public event SubItemEditEventHandler AfterSubItemEdit;

        Point m_lastMouseClickPosition;
        List<int> m_oldSelection = new List<int>();
        bool m_resetSelection = false;
        bool m_beginLabelEdit = false;

        /// <summary>
        /// Returns a list of all selected items
        /// </summary>
        List<int> SelectedItemIndices
        {
            get
            {
                List<int> items = new List<int>();
                foreach (int i in this.SelectedIndices)
                    items.Add(i);
                return items;
            }
        }
        /// <summary>
        ///  Extracts a list of strings that make up the combo box items by using 
        ///  their ordinal position in the subitems collection 
        /// </summary>
        /// <param name="itemIndex">The index of the item to which this combo box will be attached</param>
        /// <param name="subItemIndex">The index of the subitem to which this combo box will be attached</param>
        /// <returns>
        /// A list of all the combox items to initialize this combobox with
        /// To use the standard text editor the return value must be null
        /// </returns>
        public virtual List<string> GetComboBoxChoices(int itemIndex, int subItemIndex)
        {
            return null;
        }
        protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
        {
            int subItem = 0; ;
            ListViewItem.ListViewSubItem subItemObj = this.Items[e.Item].GetSubItemAt(m_lastMouseClickPosition.X, m_lastMouseClickPosition.Y);
            if (subItemObj != null)
            {
                bool found = false;
                for (int i = 0; i < this.Items[e.Item].SubItems.Count && !found; i++)
                {
                    if (this.Items[e.Item].SubItems[i].Equals(subItemObj))
                    {
                        found = true;
                        subItem = i;
                    }
                }
            }

            if (m_resetSelection)
            {
                foreach (int i in m_oldSelection)
                    SelectedIndices.Add(i);
            }
            if (this.SelectedItemIndices.Count > 0 && subItemObj != null)
            {
                xx_LabelEditEventArgs ea = new xx_LabelEditEventArgs(this.SelectedItemIndices, subItem, e.Label);
                ea.CancelEdit = false;
                if (subItem >= 0)
                {
                    //In other words, edit only the subitems not the title
                    e.CancelEdit = true;

                    if (this.BeforeSubItemEdit != null)
                        this.BeforeSubItemEdit(this, ea);

                    if (!ea.CancelEdit)
                    {
                        //Get the rectangle of the cell we want to edit
                        int cellRight = subItemObj.Bounds.Right;
                        if (subItem == 0 && this.Items[e.Item].SubItems.Count > 1)
                        {
                            Rectangle nextCellBounds = this.Items[e.Item].SubItems[subItem + 1].Bounds;
                            cellRight = nextCellBounds.Left;
                        }

                        List<string> comboBoxChoices = GetComboBoxChoices(e.Item, subItem);
                        if (comboBoxChoices == null)
                        {
                            //Show a textbox to edit the subitem text
                            xx_EditTextBox textBox = new xx_EditTextBox();
                            textBox.Location = new Point(subItemObj.Bounds.Left, subItemObj.Bounds.Top);
                            textBox.Size = new Size(cellRight - subItemObj.Bounds.Left, subItemObj.Bounds.Bottom - subItemObj.Bounds.Top);
                            textBox.InitialText = subItemObj.Text;
                            textBox.ItemIndices = this.SelectedItemIndices;
                            textBox.SubItemIndex = subItem;
                            textBox.Multiline = true;
                            textBox.AcceptsReturn = true;
                            textBox.CausesValidation = false;

                            this.Controls.Add(textBox);
                            textBox.Focus();
                            textBox.SelectAll();

                            textBox.LostFocus += new EventHandler(editBox_LostFocus);
                        }
                        else
                        {
                            //Show a combobox to select the subitem from a list of values
                            xx_EditComboBox comboBox = new xx_EditComboBox();
                            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                            foreach (string s in comboBoxChoices)
                                comboBox.Items.Add(s);
                            comboBox.Location = new Point(subItemObj.Bounds.Left, subItemObj.Bounds.Top - 2);
                            comboBox.Size = new Size(cellRight - subItemObj.Bounds.Left, subItemObj.Bounds.Bottom - subItemObj.Bounds.Top);
                            comboBox.InitialText = subItemObj.Text;
                            comboBox.ItemIndices = this.SelectedItemIndices;
                            comboBox.SubItemIndex = subItem;
                            comboBox.CausesValidation = false;

                            this.Controls.Add(comboBox);
                            comboBox.Focus();
                            comboBox.SelectAll();

                            comboBox.LostFocus += new EventHandler(editBox_LostFocus);
                        }
                    }
                    else
                    {
                        //Edit cancelled, reset the selection
                        if (m_resetSelection)
                        {
                            m_resetSelection = false;
                            return;
                        }
                    }
                }
            }
            else
            {
                e.CancelEdit = true;
            }
        }
        void editBox_LostFocus(object sender, EventArgs e)
        {
            bool isTabKeyPressed = false;

            int nextRow = -1;       //El indice de fila
            int nextCol = -1;       //El indice del sub item

            xx_EditTextBox editBox = sender as xx_EditTextBox;
            xx_EditComboBox comboBox = sender as xx_EditComboBox;

            if (editBox != null)
            {
                isTabKeyPressed = editBox.KeyPressed == Keys.Tab;

                editBox.LostFocus -= new EventHandler(editBox_LostFocus);

                xx_LabelEditEventArgs ea = new xx_LabelEditEventArgs(editBox.ItemIndices, editBox.SubItemIndex, editBox.Text);
                //Valores de textBox:
                if (ea.Label != null)
                {
                    foreach (int index in ea.Items)
                    {
                        if (index < this.Items.Count && editBox.SubItemIndex < this.Items[index].SubItems.Count)
                        {
                            ListViewItem.ListViewSubItem subItem = this.Items[index].SubItems[editBox.SubItemIndex];
                            if (subItem != null)
                                subItem.Text = ea.Label;
                        }
                    }
                }
                if (isTabKeyPressed)
                {
                    //Tab key was pressed, activate cell in the next column
                    if (editBox.ItemIndices.Count == 1)
                    {
                        int itemIndex = editBox.ItemIndices[0];
                        int subItemIndex = editBox.SubItemIndex;
                        if (subItemIndex < this.Items[itemIndex].SubItems.Count - 1)
                        {
                            nextRow = itemIndex;
                            nextCol = subItemIndex + 1;
                        }
                        else if (itemIndex < this.Items.Count - 1)
                        {
                            //Go to next row
                            nextRow = itemIndex + 1;
                            nextCol = 0;

                            this.Items[nextRow - 1].Selected = false;
                            this.Items[nextRow].Selected = true;
                            //Reset selection
                            m_resetSelection = false;
                        }
                    }
                }
                if (AfterSubItemEdit != null)
                    this.AfterSubItemEdit(this, ea);

                this.Controls.Remove(editBox);
                editBox.Dispose();
            }
            else if (comboBox != null)
            {
                isTabKeyPressed = comboBox.KeyPressed == Keys.Tab;

                comboBox.LostFocus -= new EventHandler(editBox_LostFocus);

                xx_LabelEditEventArgs ea = new xx_LabelEditEventArgs(comboBox.ItemIndices, comboBox.SubItemIndex, comboBox.Text);
                //Valores de comboBox:
                if (ea.Label != null)
                {
                    foreach (int index in ea.Items)
                    {
                        if (index < this.Items.Count && comboBox.SubItemIndex < this.Items[index].SubItems.Count)
                        {
                            ListViewItem.ListViewSubItem subItem = this.Items[index].SubItems[comboBox.SubItemIndex];
                            if (subItem != null)
                                subItem.Text = ea.Label;
                        }
                    }
                }
                if (isTabKeyPressed)
                {
                    //Tab key was pressed, activate cell in the next column
                    if (comboBox.ItemIndices.Count == 1)
                    {
                        int itemIndex = comboBox.ItemIndices[0];
                        int subItemIndex = comboBox.SubItemIndex;
                        if (subItemIndex < this.Items[itemIndex].SubItems.Count - 1)
                        {
                            nextRow = itemIndex;
                            nextCol = subItemIndex + 1;
                        }
                        else if (itemIndex < this.Items.Count - 1)
                        {
                            //Go to next row
                            nextRow = itemIndex + 1;
                            nextCol = 0;

                            this.Items[nextRow - 1].Selected = false;
                            this.Items[nextRow].Selected = true;
                            //Reset selection
                            m_resetSelection = false;
                        }
                    }
                }
                if (AfterSubItemEdit != null)
                    this.AfterSubItemEdit(this, ea);

                this.Controls.Remove(comboBox);
                comboBox.Dispose();
            }
            if (m_resetSelection)
            {
                m_resetSelection = false;
                foreach (int i in this.m_oldSelection)
                    this.Items[i].Selected = true;
                m_oldSelection.Clear();
                this.Refresh();
            }

            //Editar siguiente subitem:
            if (isTabKeyPressed)
            {
                if (nextRow > -1 && nextCol > -1)
                {
                    //Find the display bounds of the subitem we wish to edit
                    int left, right;
                    int top, bottom;
                    left = this.Items[nextRow].SubItems[nextCol].Bounds.Left;
                    right = this.Items[nextRow].SubItems[nextCol].Bounds.Right;
                    top = this.Items[nextRow].SubItems[nextCol].Bounds.Top;
                    bottom = this.Items[nextRow].SubItems[nextCol].Bounds.Bottom;

                    if (nextCol == 0 && this.Items[nextRow].SubItems.Count > 1)
                    {
                        right = this.Items[nextRow].SubItems[nextCol + 1].Bounds.Left;
                    }

                    int horzCenter = (int)Math.Round((left + right) * 0.5);
                    int vertCenter = (int)Math.Round((top + bottom) * 0.5);
                    m_lastMouseClickPosition = new Point(horzCenter, vertCenter);
                    LabelEditEventArgs labelEventArgs = new LabelEditEventArgs(nextRow);
                    OnBeforeLabelEdit(labelEventArgs);
                }
            }
        }
        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            if (this.SelectedItemIndices.Count > 1 && e.Label!=null)
            {
                foreach (int i in this.SelectedItemIndices)
                {
                    if (i != e.Item && i < this.Items.Count)
                        this.Items[i].Text = e.Label;
                }
            }
            if (this.AfterSubItemEdit != null)
                this.AfterSubItemEdit(this, new xx_LabelEditEventArgs(this.SelectedItemIndices, 0, e.Label));
            if (m_resetSelection)
            {
                m_resetSelection = false;
                foreach (int i in this.m_oldSelection)
                    this.Items[i].Selected = true;
                m_oldSelection.Clear();
                this.Refresh();
            }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            m_resetSelection = false;
            ListViewItem item = this.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                int index = item.Index;
                if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Shift)
                {                        
                    if (!SelectedIndices.Contains(index))
                        SelectedIndices.Add(index);
                    if (SelectedIndices.Contains(index))
                    {
                        m_resetSelection = true;
                        m_oldSelection.Clear();
                        foreach (int i in SelectedIndices)
                            m_oldSelection.Add(i);

                        //For Autocad the OnMouseClick is wrongly fired for Windows Vista so I have to take care of it in the OnMouseDown
                        if (Environment.OSVersion.Version.Major >= 6)   //Only in Vista or higher
                            m_beginLabelEdit = true;
                    }
                }
            }
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            m_lastMouseClickPosition = new Point(e.X, e.Y);
            base.OnMouseClick(e);
            if (m_beginLabelEdit)   //Manually start the label edit for Autocad in Vista
            {
                ListViewItem item = this.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    LabelEditEventArgs labelEventArgs = new LabelEditEventArgs(item.Index);
                    OnBeforeLabelEdit(labelEventArgs);
                }
                m_beginLabelEdit = false;
            }
        }
    }
}
