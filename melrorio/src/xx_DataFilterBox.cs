using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using melrorio.Components;
namespace melrorio
{
    /// <summary>
    /// Container for a filter
    /// </summary>
    public class xx_DataFilterBox : Panel
    {
        private Timer m_inputDelayTimer;
        private bool m_suspendFieldChanged;
        private xx_DataFilterBoxBorderType m_borderType;
        private GroupBox m_groupboxTemplate;
        Bitmap m_groupBoxBitmap;
        private bool m_isDateTimePickerDroppedDown;
        private bool m_dateTimePickerWasChangedWhenDroppedDown;

        // Controls that support delayed field changed check
        // when the value changes
        public event FieldChangedEventHandler FieldChanged;
        // Allow the user to override the default registration code
        public event RegisterControlEventHandler RegisterControl;
        private static xx_DataFilterBoxOptions g_options;

        static xx_DataFilterBox()
        {
            g_options = new xx_DataFilterBoxOptions();
        }

        internal static xx_DataFilterBoxOptions Options
        {
            get
            {
                return g_options;
            }
        }

        // Constructor
        public xx_DataFilterBox()
        {
            m_isDateTimePickerDroppedDown = false;
            m_dateTimePickerWasChangedWhenDroppedDown = false;
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            this.UpdateStyles();

            this.BorderType = xx_DataFilterBoxBorderType.GroupBox;

            if (!DesignMode)
            {
                this.ControlAdded += new ControlEventHandler(OnControlAdded);
            }
            this.InitializeInputDelayTimer();
        }

        private void InitializeInputDelayTimer()
        {
            m_inputDelayTimer = new Timer();
            m_inputDelayTimer.Interval = GetInputDelayTimerTimeout(null);
            m_inputDelayTimer.Tick += new EventHandler(OnInputDelayTimerExpired);
        }

        private int GetInputDelayTimerTimeout(Control control)
        {
            int delay = g_options.DefaultInputDelay;
            if (control is RadioButton)
            {
                delay = 300;
            }
            else if (control is DateTimePicker)
            {
                delay = g_options.DateTimePickerInputDelay;
            }
            return delay;
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                return base.CreateParams;
            }
        }
        /// <summary>
        /// Specifies the border type of the element
        /// </summary>
        [DefaultValue(xx_DataFilterBoxBorderType.GroupBox)]
        [Category("Appearance")]
        public xx_DataFilterBoxBorderType BorderType
        {
            get { return m_borderType; }
            set 
            { 
                m_borderType = value;
                switch (m_borderType)
                {
                    case xx_DataFilterBoxBorderType.None:
                        this.Padding = new Padding(0);
                        break;

                    case xx_DataFilterBoxBorderType.GroupBox:
                        this.Padding = new Padding(3, 16, 3, 3);
                        break;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies if we should suspend the FieldChanged event or not
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool SuspendFieldChanged
        {
            get { return m_suspendFieldChanged; }
            set 
            { 
                m_suspendFieldChanged = value;
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Overrides default painting
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Bug fix: Text isn't painted well when having a focused textbox
            RectangleF clip = e.Graphics.ClipBounds;
            e.Graphics.SetClip(e.ClipRectangle);

            if (this.Width > 0 && this.Height > 0)
            {
                switch (m_borderType)
                {
                    case xx_DataFilterBoxBorderType.None:
                        PaintBorderLess(e);
                        break;

                    case xx_DataFilterBoxBorderType.GroupBox:
                        PaintGroupBox(e);
                        break;
                }
            }
            e.Graphics.SetClip(clip);
        }

        private void PaintGroupBox(PaintEventArgs e)
        {
            if (m_groupboxTemplate == null)
            {
                m_groupboxTemplate = new GroupBox();
                m_groupboxTemplate.Size = new Size(this.Width, this.Height);
                m_groupboxTemplate.Text = this.Text;
                m_groupboxTemplate.Parent = this.Parent;
                this.UpdateGroupBoxBitmap();
            }
            if (m_groupBoxBitmap != null)
            {
                e.Graphics.DrawImage(m_groupBoxBitmap, new Point());
            }
        }

        /// <summary>
        /// Disposes group box bitmap, should be called when created with new
        /// </summary>
        private void DisposeGroupBoxBitmap()
        {
            if (m_groupBoxBitmap != null)
            {
                m_groupBoxBitmap.Dispose();
                m_groupBoxBitmap = null;
            }
        }
        private void UpdateGroupBoxBitmap()
        {
            if (m_groupboxTemplate != null && this.Width > 0 && this.Height > 0)
            {
                if (m_groupBoxBitmap == null)
                {
                    m_groupBoxBitmap = new Bitmap(this.Width, this.Height);
                }
                m_groupboxTemplate.DrawToBitmap(m_groupBoxBitmap, new Rectangle(0, 0, this.Width, this.Height));
            }
        }

        /// <summary>
        /// Overrides text changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_groupboxTemplate != null)
            {
                m_groupboxTemplate.Text = this.Text;
                UpdateGroupBoxBitmap();
            }
        }

        /// <summary>
        /// Overrides resize form to prepare for a new group box bitmap draw to.
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            if (m_groupboxTemplate != null)
            {
                m_groupboxTemplate.Size = new Size(this.Width, this.Height);
                this.DisposeGroupBoxBitmap();
                this.UpdateGroupBoxBitmap();
            }
        }

        /// <summary>
        /// Overrides parent changed, should always be called in current class instance.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            
            if (m_groupboxTemplate != null)
            {
                m_groupboxTemplate.Parent = this.Parent;
            }
        }

        /// <summary>
        /// Overrides dispose to release resources correctly.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release resources
                this.DisposeGroupBoxBitmap();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No border
        /// </summary>
        /// <param name="e"></param>
        private void PaintBorderLess(PaintEventArgs e)
        {
            // Draw background
            e.Graphics.FillRectangle(
                new SolidBrush(this.BackColor),
                new Rectangle(this.Location.X, this.Location.Y,
                    this.Width, this.Height));
        }

        /// <summary>
        /// Called when a new control is added. Use to register controls 
        /// that have a delayed update of the field changed event.
        /// 
        /// Added because: Some controls might need postprocessing so
        /// the changes will be present when the event is fired. Example:
        /// radio buttons which should check that the value has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control != null && !e.Control.IsDisposed)
            {
                OnRegisterControl(e.Control);
            }
        }

        /// <summary>
        /// Called when a field has changed
        /// </summary>
        /// <param name="control"></param>
        protected virtual void OnFieldChanged(Control control)
        {
            OnFieldChanged(new xx_FieldChangedEventArgs(control));
        }

        /// <summary>
        /// Called when a field has changed
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnFieldChanged(xx_FieldChangedEventArgs e)
        {
            if (this.FieldChanged != null)
            {
                // If disposed, we may get a invoke error
                if (!this.IsDisposed)
                {
                    if (!this.SuspendFieldChanged)
                    {
                        this.FieldChanged(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a control is registered
        /// </summary>
        /// <param name="control"></param>
        protected virtual void OnRegisterControl(Control control)
        {
            OnRegisterControl(new xx_RegisterControlEventArgs(control));
        }

        /// <summary>
        /// Use this event to register controls to get the 
        /// FieldChanged event. Should the elements some 
        /// postprocessing before the content are updated.
        /// 
        /// Exmaple: Radiobuttons, we need to check if the active one
        /// has actually been changed. Another example are DateTimePicker
        /// which fires many ValueChanged events while the droplist is
        /// dropped down.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnRegisterControl(xx_RegisterControlEventArgs e)
        {
            if(RegisterControl != null)
            {
                RegisterControl(this, e);
            }

            if (!e.Handled)
            {
                // Register delayed field changed notification events

                // Inputboxes
                TextBoxBase textBox = e.Control as TextBoxBase;

                // Dropdownlist
                ComboBox comboBox = e.Control as ComboBox;

                // Containers
                ContainerControl containerControl = e.Control as ContainerControl;
                Panel containerPanel = e.Control as Panel;

                // Other controls
                DateTimePicker dateTimePicker = e.Control as DateTimePicker;
                CheckBox checkBox = e.Control as CheckBox;

                // Rating control
                xx_RatingControl ratingControl = e.Control as xx_RatingControl;

                // RadioButton
                RadioButton radioButton = e.Control as RadioButton;

                // MultiList        
                xx_MultiSelectionList multiSelectionList = e.Control as xx_MultiSelectionList;

                // Extended DateTimePicker
                xx_DateTimePicker xxDateTimePicker = e.Control as xx_DateTimePicker;

                // Lookup
                xx_LookupControl lookup = e.Control as xx_LookupControl;

                // Set eventhandlers
                if (textBox != null)
                {
                    textBox.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
                    textBox.TextChanged += new EventHandler(textBoxBase_TextChanged);
                    textBox.Leave += new System.EventHandler(textBoxBase_Leave);
                }
                else if (comboBox != null)
                {
                    comboBox.SelectedValueChanged += new System.EventHandler(comboBox_SelectedValueChanged);
                }
                else if (lookup != null)
                {
                    lookup.SelectedValueChanged += new EventHandler(LookupControl_SelectedValueChanged);
                }
                else if (containerControl != null)
                {
                    // Controls can be added at any time...
                    // We need to check all controls in the panel/container now.
                    foreach (Control sub in containerControl.Controls)
                    {
                        if (sub != null && !sub.IsDisposed)
                        {
                            OnRegisterControl(sub);
                        }
                    }
                    containerControl.ControlAdded += new ControlEventHandler(OnControlAdded);
                }
                else if (containerPanel != null)
                {
                    // Controls can be added at any time...
                    // We need to check all controls in the panel/container now.
                    foreach (Control c in containerPanel.Controls)
                    {
                        if (c != null && !c.IsDisposed)
                        {
                            OnRegisterControl(c);
                        }
                    }
                    containerPanel.ControlAdded += new ControlEventHandler(OnControlAdded);
                }
                else if (dateTimePicker != null)
                {
                    dateTimePicker.ValueChanged += new System.EventHandler(dateTimePicker_ValueChanged);
                    dateTimePicker.DropDown += new EventHandler(dateTimePicker_DropDown);
                    dateTimePicker.CloseUp += new EventHandler(dateTimePicker_CloseUp);
                    dateTimePicker.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
                    dateTimePicker.Leave += new EventHandler(dateTimePicker_Leave);
                }
                else if (checkBox != null)
                {
                    if (!checkBox.ThreeState)
                    {
                        checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                    }
                    else
                    {
                        checkBox.CheckStateChanged += new EventHandler(checkBox_CheckStateChanged);
                    }
                }
                else if (ratingControl != null)
                {
                    ratingControl.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ratingControl_PropertyChanged);
                }
                else if (radioButton != null)
                {
                    radioButton.CheckedChanged += new EventHandler(radiobutton_CheckedChanged);
                }
                else if (multiSelectionList != null)
                {
                    multiSelectionList.SelectedValueChanged += new EventHandler(multiList_SelectedValuesChanged);
                }
                else if (xxDateTimePicker != null)
                {
                    // Because we register for textbox::textchanged and propertychanged, we get every change
                    // twice !
                    xxDateTimePicker.TextChanged += new EventHandler(xx_dateTimePicker_TextChanged);
                    xxDateTimePicker.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(xx_dateTimePicker_PropertyChanged);
                }
            }
        }

        private void checkBox_CheckStateChanged(object sender, EventArgs e)
        {
            this.OnFieldChanged(sender as Control);
        }

        /// <summary>
        /// Called when any of the TextBoxBase-controls lose focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxBase_Leave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (this.CancelInputDelayTimer("textBoxBase_Leave"))
            {
                this.OnFieldChanged(control);
            }
        }

        /// <summary>
        /// Called when user press a key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            Control control = sender as Control;
            if (e.KeyCode == Keys.Return)
            {
                if (this.CancelInputDelayTimer("OnTextBoxKeyDown"))
                {
                    this.OnFieldChanged(control);
                }
            }
        }

        /// <summary>
        /// Called when control is embeded in the form
        /// </summary>
        /// <param name="child"></param>
        public void Embed(Control child)
        {
            xx_WinFormUtil.Embed(this, child);
        }

        private bool CancelInputDelayTimer(string reason)
        {
            bool cancelled = false;

            if (m_inputDelayTimer.Enabled)
            {
                this.m_inputDelayTimer.Stop();
                this.m_inputDelayTimer.Tag = null;
                cancelled = true;
            }

            return cancelled;
        }

        private void ResetInputDelayTimer(Control control, string reason)
        {
            this.CancelInputDelayTimer(null);

            if (!m_suspendFieldChanged)
            {
                this.m_inputDelayTimer.Interval = this.GetInputDelayTimerTimeout(control);
                this.m_inputDelayTimer.Start();
                this.m_inputDelayTimer.Tag = control;
            }
        }

        private void OnInputDelayTimerExpired(object sender, EventArgs e)
        {
            Control control = (this.m_inputDelayTimer.Tag as Control);

            this.CancelInputDelayTimer("OnInputDelayTimerExpired");
            
            if (control != null)
            {
                this.OnFieldChanged(control);
            }
        }

        /// <summary>
        /// Radio button has been changed, only do the check if really changed
        /// and not only unfocused.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radiobutton_CheckedChanged(object sender, EventArgs e)
        {
            this.ResetInputDelayTimer(sender as Control, "radiobutton_CheckedChanged");
        }

        /// <summary>
        /// The item is checked or unchecked (for checkboxes)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.OnFieldChanged(sender as Control);
        }

        /// <summary>
        /// Rating control changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ratingControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnFieldChanged(sender as Control);
        }

        private void DateTimePickerRegisterPossibleChange(object sender, string reason)
        {
            DateTimePicker dateTimePicker = sender as DateTimePicker;

            // Reset delay timer. It controls if the actual event will be fired or not
            // If user edits the value, just reset the timer to nothing. This makes sure that
            // the next select from the droplist will fire the event.
            if (dateTimePicker != null && dateTimePicker.Focused)
            {
                ResetInputDelayTimer(sender as Control, xx_String.Prefix(reason, " (focused)"));
            }
            else
            {
                // Cancel any current timer and raise the event
                this.CancelInputDelayTimer(xx_String.Prefix(reason, " (not focused)"));
                this.OnFieldChanged(sender as Control);    
            }
        }

        /// <summary>
        /// Called when droplist control is moved between months
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isDateTimePickerDroppedDown)
            {
                DateTimePickerRegisterPossibleChange(sender, "dateTimePicker_ValueChanged");
            }
            else
            {
                m_dateTimePickerWasChangedWhenDroppedDown = true;
            }
        }
        
        void dateTimePicker_DropDown(object sender, EventArgs e)
        {
            m_isDateTimePickerDroppedDown = true;
            m_dateTimePickerWasChangedWhenDroppedDown = false;

            // User have choosen to change the date, cancel any current timer
            CancelInputDelayTimer("dateTimePicker_DropDown");
        }

        void dateTimePicker_CloseUp(object sender, EventArgs e)
        {
            m_isDateTimePickerDroppedDown = false;

            if (m_dateTimePickerWasChangedWhenDroppedDown)
            {
                m_dateTimePickerWasChangedWhenDroppedDown = false;
                OnFieldChanged(sender as Control);
            }
        }

        private void dateTimePicker_Leave(object sender, EventArgs e)
        {
            if (this.CancelInputDelayTimer("dateTimePicker_Leave"))
            {
                this.OnFieldChanged(sender as Control);
            }

            m_isDateTimePickerDroppedDown = false;
        }

        private void multiList_SelectedValuesChanged(object sender, EventArgs e)
        {
            // No need to wait for it
            this.OnFieldChanged(sender as Control);
        }

        /// <summary>
        /// Because we get the event twice (for both DateTimePicker::TextChanged
        /// and PropertyChanged...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void xx_dateTimePicker_TextChanged(object sender, EventArgs e)
        {
            // No need to wait for it
            this.OnFieldChanged(sender as Control);
        }

        /// <summary>
        /// Because we get the event twice (for both DateTimePicker::TextChanged
        /// and PropertyChanged...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void xx_dateTimePicker_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // No need to wait for it
            this.OnFieldChanged(sender as Control);
        }

        private void comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // No need to wait for it
            this.OnFieldChanged(sender as Control);
        }

        private void textBoxBase_TextChanged(object sender, EventArgs e)
        {
            this.ResetInputDelayTimer(sender as Control, "textBoxBase_TextChanged");
        }

        private void LookupControl_SelectedValueChanged(object sender, EventArgs e)
        {
            // No need to wait for it
            this.OnFieldChanged(sender as Control);
        }
    }
}
