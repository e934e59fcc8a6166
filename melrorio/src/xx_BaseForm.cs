/*
 * Provides a base Windows Forms form for data-bound editing screens. It holds a DataSet and an
 * active BindingSource, implements record navigation, clipboard, search, sort and localization
 * interfaces, and shares one context menu (find, filter, sort, clipboard items) among the controls
 * that have data bindings. Saving runs as a fixed sequence of notification events (end edit, save
 * data sources, before and after accept changes), and overrides or subscribers do the actual
 * persistence. Lifecycle overrides drive that pipeline: OnLoad and OnActivated load data and
 * attach handlers, OnDeactivate and OnClosing validate and save, and WndProc reattaches handlers
 * on activation. A static list of open instances lets a form detach the menu and data-changed
 * handlers of every registered form before attaching its own, and a static per-type table hands
 * out the instance numbers shown in the title.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.ComponentModel;
using xx_Translate = melrorio.xx_Translate;
using melrorio.Components;

namespace melrorio
{
    /// <summary>
    /// Each form implements the clipboard, navigation, search, sort, localization and modify
    /// interfaces itself, and pushes state changes to the optional sync objects (NavigatableSync,
    /// SortableDisplayUpdate) that callers assign.
    /// </summary>
    public class xx_BaseForm : Form, xx_IClipboardFunctions,
                                   xx_INavigatable, xx_ISearchable,
                                   xx_ISortable, xx_ILocalizable,
                                   xx_IModifiy
    {
        /// <summary>
        /// Position at which the constructor inserts the filter text box host into
        /// dbControlContextMenu. dbControlContextMenu_Opening reads the same index and casts it to
        /// ToolStripControlHost, so both must match the designer item order: find, selection
        /// filter, then the host before cancel filter.
        /// </summary>
        private const int FilterMenuItemIndex = 2;

        #region C'tor

        /// <summary>
        /// Order matters here. Handlers of already open forms are detached and the form is
        /// registered before InitializeComponent. The filter host can only be inserted after
        /// InitializeComponent has created dbControlContextMenu.
        /// </summary>
        public xx_BaseForm()
        {
            m_addDataChangedEventHandlersCount = 0;
            m_addEventHandlersCount = 0;

            if (!DesignMode)
            {
                // Detaches the menu and data-changed handlers of every form registered so far.
                // This form is added to m_instances right after, so it is not touched yet; its own
                // menu items do not exist at this point.
                RemoveAllDataChangedEventHandlers();
                m_loaded = false;
                m_instances.Add(this);
            }
            // Takes the next number for this runtime type before the designer code runs. The
            // number only reaches the title later, in OnShown.
            this.InitializeInstanceNumber();
            this.InitializeComponent();

            if (!DesignMode)
            {
                m_filterErrorProvider.ContainerControl = this;
                m_filterErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

                // The filter editor is hosted in the context menu under the item name "Filter",
                // which the opening handlers look up with Items["Filter"].
                m_filterMenuItem = new xx_FilterMenuItem();
                ToolStripControlHost host = new ToolStripControlHost(m_filterMenuItem, "Filter");
                host.BackColor = System.Drawing.Color.WhiteSmoke;
                dbControlContextMenu.Items.Insert(FilterMenuItemIndex, host);

                // Sort state is created only outside design mode. SortAccending and SortDescending
                // return early while it is null, and they do the same after OnClosed clears it.
                m_sortInfo = new xx_BaseFormSortInfo(this);
            }
        }

        #endregion C'tor

        #region Public Properties

        /// <summary>
        /// True whenever the form has no MDI parent that is an xx_IMainMenu, because MdiParent
        /// below casts with as. A form opened on its own therefore counts as a dialog: it loads its
        /// data in OnLoad instead of OnActivated and never saves on deactivation.
        /// </summary>
        public bool IsDialog
        {
            get
            {
                return MdiParent == null;
            }
        }

        /// <summary>
        /// Exposes the designer bindingSource field and keeps exactly one PositionChanged
        /// subscription on whichever source is current.
        /// </summary>
        public BindingSource ActiveBindingSource
        {
            get
            {
                return bindingSource;
            }
            set
            {
                // The old source is kept so its handler can be removed. Assigning the same source
                // again removes and re-adds the handler, which still leaves a single subscription.
                BindingSource old = bindingSource;

                bindingSource = value;

                if (old != null)
                {
                    old.PositionChanged -= new EventHandler(BindingSource_PositionChanged);
                }

                // Navigation sync is told only when the instance really changed. For example,
                // swapping a master source for a detail source refreshes the navigator once.
                if (old != bindingSource && NavigatableSync != null)
                {
                    NavigatableSync.SynchonizeINavigatable(this);
                }

                if (bindingSource != null)
                {
                    bindingSource.PositionChanged += new EventHandler(BindingSource_PositionChanged);
                }
            }
        }

        /// <summary>
        /// Reports every position change of the active source to the navigation sync object,
        /// including changes made directly on the BindingSource.
        /// </summary>
        private void BindingSource_PositionChanged(object sender, EventArgs e)
        {
            if (NavigatableSync != null)
            {
                NavigatableSync.SynchonizeINavigatable(this);
            }
        }

        /// <summary>
        /// The DataSet that Save, HasChanges, IsDataInputValid and RejectChanges work on. While it
        /// is null, Save only clears NewlyAddedData, and validation skips the DataSet error check.
        /// </summary>
        public DataSet DataSource
        {
            get
            {
                return m_dataSource;
            }
            set
            {
                this.m_dataSource = value;
            }
        }

        /// <summary>
        /// Becomes true at the end of OnLoad and false again once OnClosing lets the form close.
        /// OnActivated and OnDeactivate do no data work before it is set.
        /// </summary>
        protected bool Loaded
        {
            get
            {
                return this.m_loaded;
            }
        }

        /// <summary>
        /// True only while Save is running. OnActivated and WndProc read it so they do not reload
        /// or reattach handlers in the middle of a save.
        /// </summary>
        protected bool Saving
        {
            get
            {
                return this.m_saving;
            }
        }

        public bool LoadDefaultValidations
        {
            get
            {
                return m_loadDefaultValidations;
            }
            set
            {
                m_loadDefaultValidations = value;
            }
        }

        /// <summary>
        /// When false, LoadDbControlContextMenu (called from OnShown) leaves controls without the
        /// shared context menu.
        /// </summary>
        public bool LoadDefaultContextMenus
        {
            get
            {
                return m_loadDefaultContextMenus;
            }
            set
            {
                m_loadDefaultContextMenus = value;
            }
        }

        /// <summary>
        /// When true, OnLoad hooks the Enter event of every nested control, so entering a control
        /// refreshes the toolbar sort and clipboard buttons.
        /// </summary>
        public bool LoadOnEnter
        {
            get
            {
                return this.m_loadOnEnter;
            }
            set
            {
                this.m_loadOnEnter = value;
            }
        }

        /// <summary>
        /// Container for the newly added data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected virtual object NewlyAddedData
        {
            get
            {
                return m_newlyAddedData;
            }
            set
            {
                m_newlyAddedData = value;
            }
        }

        public DataTable FindResults
        {
            get
            {
                return m_findResults;
            }
            set
            {
                m_findResults = value;
            }
        }

        /// <summary>
        /// Hides Form.MdiParent with the main-menu interface type. The getter yields null when the
        /// parent is not an xx_IMainMenu, and the setter passes null to the base when the value is
        /// not a Form.
        /// </summary>
        public new xx_IMainMenu MdiParent
        {
            get
            {
                return base.MdiParent as xx_IMainMenu;
            }
            set
            {
                base.MdiParent = value as Form;
            }
        }

        /// <summary>
        /// When true, ProcessKeyPreview checks numpad decimal key presses on numeric-bound controls
        /// and hands them to xx_WinFormUtil.ReplaceCharWidthDecimalChar.
        /// </summary>
        [DefaultValue(true)]
        public bool ThreadNumpadPointAsDecimalChar
        {
            get
            {
                return m_threadNumpadPointAsDecimalChar;
            }
            set
            {
                m_threadNumpadPointAsDecimalChar = value;
            }
        }

        #endregion Public Properties

        #region xx_IClipboardFunctions implementation

        /// <summary>
        /// Per-type sequence number assigned in the constructor. It is 1 for the first open form of
        /// a type and appears as a title suffix only when greater than 1.
        /// </summary>
        public int InstanceNumber
        {
            get
            {
                return m_instanceNumber;
            }
        }

        public xx_IClipboardFunctionsSync ClipboardFunctionsSync
        {
            get
            {
                return m_clipboardFunctionsSync;
            }
            set
            {
                m_clipboardFunctionsSync = value;
            }
        }

        /// <summary>
        /// Acts on the innermost focused control found by ActiveTopControl.
        /// </summary>
        public virtual void SelectAll()
        {
            this.SelectAll(this.ActiveTopControl);
        }

        /// <summary>
        /// Only TextBox and its subclasses are handled, because of the as cast; a MaskedTextBox,
        /// ComboBox or grid is left unchanged.
        /// </summary>
        public virtual void SelectAll(Control control)
        {
            TextBox box = control as TextBox;

            if (box != null)
            {
                box.SelectAll();
            }
        }

        /// <summary>
        /// Ctrl+V from OnKeyDown ends up here, targeting the innermost focused control.
        /// </summary>
        public virtual void Paste()
        {
            this.Paste(this.ActiveTopControl);
        }

        /// <summary>
        /// Dispatches on the control type in this order: xx_DataGridView, TextBoxBase,
        /// DataGridView, DateTimePicker, then any other control. The xx_DataGridView branch returns
        /// early, so it takes precedence over the plain DataGridView branch below.
        /// </summary>
        public virtual void Paste(Control control)
        {
            TextBoxBase textBoxBase = control as TextBoxBase;
            xx_DataGridView xxDGV = control as xx_DataGridView;

            if (xxDGV != null)
            {
                // cast implicit because source and target of the paste from clipboard is the same control.
                xxDGV.Paste(Clipboard.GetDataObject());
                return;
            }

            DataGridView dataGridView = control as DataGridView;
            DateTimePicker datePicker = control as DateTimePicker;

            if (textBoxBase != null)
            {
                // A text box only pastes while its shortcuts are disabled, which
                // pastToolStripMenuItem_Click does just before calling here. Shortcuts are
                // switched back on afterwards, so a call with shortcuts enabled does nothing in
                // this branch.
                if (!textBoxBase.ShortcutsEnabled)
                {
                    // Paste is OK because it was called from the context menu.
                    textBoxBase.Paste();
                    textBoxBase.ShortcutsEnabled = true;
                    m_pastedFromContextMenu = true;
                }
            }
            else
            {
                if (dataGridView != null)
                {
                    // Plain grids go through the overridable Paste(DataGridView, IDataObject),
                    // which writes into the current cell only.
                    this.Paste(dataGridView, Clipboard.GetDataObject());
                }
                else
                {
                    if (datePicker != null)
                    {
                        try
                        {
                            // Clipboard text is parsed with the current thread culture. Text that
                            // does not parse raises FormatException, which is swallowed, so the
                            // picker keeps its value.
                            DateTime clipDate = DateTime.Parse(Clipboard.GetText(), System.Threading.Thread.CurrentThread.CurrentCulture);
                            datePicker.Value = clipDate;
                        }
                        catch (FormatException) { }
                    }
                    else
                    {
                        // Any other control, such as a ComboBox, gets its whole Text replaced, and
                        // only when the clipboard holds text.
                        if (control != null && Clipboard.ContainsText())
                        {
                            control.Text = Clipboard.GetText();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the clipboard string into the current cell as a single value, without splitting
        /// it into rows or columns. With no current cell nothing happens.
        /// </summary>
        public virtual void Paste(DataGridView grid, IDataObject data)
        {
            if (grid.CurrentCell != null)
            {
                grid.CurrentCell.Value = data.GetData(typeof(string));
            }
        }

        /// <summary>
        /// Acts on the innermost focused control.
        /// </summary>
        public virtual void Cut()
        {
            this.Cut(this.ActiveTopControl);
        }

        public virtual void Cut(Control control)
        {
            TextBoxBase textBoxBase = control as TextBoxBase;
            DataGridView dataGridView = control as DataGridView;
            DateTimePicker datePicker = control as DateTimePicker;

            if (textBoxBase != null)
            {
                textBoxBase.Cut();
            }
            else
            {
                if (dataGridView != null)
                {
                    // The grid's selected content is copied, but only the current cell is cleared.
                    Clipboard.SetDataObject(dataGridView.GetClipboardContent());
                    dataGridView.CurrentCell.Value = null;
                }
                else
                {
                    if (datePicker != null)
                    {
                        try
                        {
                            // The date is copied using DateTime.ToString in the current culture,
                            // and then the picker text is emptied.
                            Clipboard.SetText(datePicker.Value.ToString());
                            datePicker.Text = "";
                        }
                        catch (FormatException) { }
                    }
                }
            }
            // Runs for every control that is not a text box, after the branches above. For a grid
            // or date picker with non-empty Text it overwrites the clipboard with Text and empties
            // Text; for a ComboBox it is the only cut path.
            if (textBoxBase == null && control != null && control.Text != null && control.Text != "")
            {
                Clipboard.SetText(control.Text);
                control.Text = "";
            }
            // Refreshes the MDI toolbar cut, copy and paste buttons for the focused control, since
            // the clipboard content has just changed.
            CheckClipboardFunctionToolbar();
        }

        public virtual void Copy()
        {
            this.Copy(this.ActiveTopControl);
        }

        /// <summary>
        /// Recomputed from the current focus chain on each read; it can be null when nothing has
        /// focus.
        /// </summary>
        public Control ActiveTopControl
        {
            get
            {
                return GetActiveTopControl(this);
            }
        }

        /// <summary>
        /// Walks down the focus chain: while the current container's ActiveControl is itself a
        /// ContainerControl, it descends into it. The result is the ActiveControl of the innermost
        /// container. For a form whose active control is a UserControl holding a focused TextBox,
        /// the result is that TextBox; if the innermost container has no active control, the result
        /// is null.
        /// </summary>
        public static Control GetActiveTopControl(ContainerControl containerControl)
        {
            Control activeControl = null;

            while (containerControl != null)
            {
                ContainerControl containerChild = containerControl.ActiveControl as ContainerControl;

                if (containerChild != null)
                {
                    activeControl = GetActiveTopControl(containerChild);
                }
                if (containerControl != null)
                {
                    activeControl = containerControl.ActiveControl;
                }
                containerControl = containerChild;
            }
            return activeControl;
        }

        /// <summary>
        /// Mirrors Cut without clearing anything. The generic Text fallback here runs only for
        /// controls that are not text boxes, grids or date pickers.
        /// </summary>
        public virtual void Copy(Control control)
        {
            TextBoxBase textBoxBase = control as TextBoxBase;
            DataGridView dataGridView = control as DataGridView;
            DateTimePicker datePicker = control as DateTimePicker;

            if (textBoxBase != null)
            {
                textBoxBase.Copy();
            }
            else
            {
                if (dataGridView != null)
                {
                    Clipboard.SetDataObject(dataGridView.GetClipboardContent());
                }
                else
                {
                    if (datePicker != null)
                    {
                        try
                        {
                            Clipboard.SetText(datePicker.Value.ToString());
                        }
                        catch (FormatException) { }
                    }
                    else
                    {
                        // For example, copying from a Label puts its caption on the clipboard; an
                        // empty caption leaves the clipboard untouched.
                        if (control != null && control.Text != null && control.Text != "")
                        {
                            Clipboard.SetText(control.Text);
                        }
                    }
                }
            }
            CheckClipboardFunctionToolbar();
        }

        /// <summary>
        /// Paste is offered only for supported control types that are enabled, and only when the
        /// clipboard currently holds text.
        /// </summary>
        protected virtual bool CanPaste(Control control)
        {
            bool paste = this.CheckCanClipboardControl(control, false, false, true);

            if (paste)
            {
                // If the clipboard query throws, the exception is swallowed and paste keeps the
                // true value from the type check.
                try
                {
                    paste = Clipboard.ContainsText();
                }
                catch (Exception) { }
            }
            return paste;
        }

        /// <summary>
        /// Cut needs an enabled input control of a supported type.
        /// </summary>
        protected virtual bool CanCut(Control control)
        {
            return CheckCanClipboardControl(control, true, false, false);
        }

        /// <summary>
        /// Matches the exact runtime type, so a class derived from TextBox is rejected. Input
        /// controls (TextBox, MaskedTextBox, ComboBox, DateTimePicker, DataGridView) allow copy
        /// even when disabled, but allow cut and paste only when enabled. Label and LinkLabel allow
        /// copy only. Example: a disabled TextBox gives copy true and cut false.
        /// </summary>
        protected virtual bool CheckCanClipboardControl(Control control, bool cut, bool copy, bool paste)
        {
            bool enabled = false;

            if (control != null)
            {
                System.Type status = control.GetType();

                if (status == typeof(TextBox) || status == typeof(MaskedTextBox) || status == typeof(ComboBox) ||
                    status == typeof(DateTimePicker) || status == typeof(DataGridView))
                {
                    if (copy || (control.Enabled && (cut || paste)))
                    {
                        enabled = true;
                    }
                }
                else
                {
                    if (status == typeof(Label) || status == typeof(LinkLabel))
                    {
                        if (copy)
                        {
                            enabled = true;
                        }
                    }
                }
            }
            return enabled;
        }

        /// <summary>
        /// Copy is allowed for every supported input type and for labels, regardless of Enabled.
        /// </summary>
        protected virtual bool CanCopy(Control control)
        {
            return CheckCanClipboardControl(control, false, true, false);
        }

        #endregion xx_IClipboardFunctions implementation

        #region xx_INavigatable implementation

        /// <summary>
        /// Receives SynchonizeINavigatable(this) after every navigation, position change or active
        /// source swap.
        /// </summary>
        public xx_INavigatableSync NavigatableSync
        {
            get
            {
                return m_navigatableSync;
            }
            set
            {
                m_navigatableSync = value;
            }
        }

        /// <summary>
        /// The getter reports the active source's AllowNew rather than the stored flag, so it is
        /// false while no source is set. The setter writes both.
        /// </summary>
        public bool CanAddNew
        {
            get
            {
                if (ActiveBindingSource == null)
                {
                    return false;
                }
                return ActiveBindingSource.AllowNew;
            }
            set
            {
                if (ActiveBindingSource != null)
                {
                    ActiveBindingSource.AllowNew = value;
                }
                m_canAddNew = value;
            }
        }

        /// <summary>
        /// OnClosing checks this before it saves; Save itself does not read it.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return m_canSave;
            }
            set
            {
                m_canSave = value;
            }
        }

        /// <summary>
        /// Navigation counts as possible whenever an active source exists, even an empty one.
        /// </summary>
        public bool CanNavigate
        {
            get
            {
                return ActiveBindingSource != null;
            }
        }

        public bool CanDelete
        {
            get
            {
                return m_canDelete;
            }
            set
            {
                m_canDelete = value;
            }
        }

        /// <summary>
        /// Reads 0 without a source. Setting it validates first and leaves the position unchanged
        /// if validation fails; unlike the Move methods, no Save runs before the jump.
        /// </summary>
        public int CurrentPosition
        {
            get
            {
                if (ActiveBindingSource == null)
                {
                    return 0;
                }
                return ActiveBindingSource.Position;
            }
            set
            {
                if (ActiveBindingSource != null && ValidateChildren())
                {
                    ActiveBindingSource.Position = value;

                    if (NavigatableSync != null)
                    {
                        NavigatableSync.SynchonizeINavigatable(this);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when no active source is set.
        /// </summary>
        public int Count
        {
            get
            {
                if (ActiveBindingSource == null)
                {
                    return 0;
                }
                return ActiveBindingSource.Count;
            }
        }

        /// <summary>
        /// Each Move method validates, saves, moves and then notifies the navigation sync. A failed
        /// validation blocks the move entirely.
        /// </summary>
        public void MoveFirst()
        {
            if (ActiveBindingSource != null && ValidateChildren())
            {
                // Save runs while the old row is still current, so end-edit and save subscribers
                // see the row that was being edited.
                Save();
                ActiveBindingSource.MoveFirst();

                if (NavigatableSync != null)
                {
                    NavigatableSync.SynchonizeINavigatable(this);
                }
            }
        }

        /// <summary>
        /// Same validate, save, move and sync sequence as MoveFirst.
        /// </summary>
        public void MovePrevious()
        {
            if (ActiveBindingSource != null && ValidateChildren())
            {
                Save();
                ActiveBindingSource.MovePrevious();

                if (NavigatableSync != null)
                {
                    NavigatableSync.SynchonizeINavigatable(this);
                }
            }
        }

        public void MoveNext()
        {
            if (ActiveBindingSource != null && ValidateChildren())
            {
                Save();
                ActiveBindingSource.MoveNext();

                if (NavigatableSync != null)
                {
                    NavigatableSync.SynchonizeINavigatable(this);
                }
            }
        }

        public void MoveLast()
        {
            if (ActiveBindingSource != null && ValidateChildren())
            {
                Save();
                ActiveBindingSource.MoveLast();

                if (NavigatableSync != null)
                {
                    NavigatableSync.SynchonizeINavigatable(this);
                }
            }
        }

        /// <summary>
        /// The confirmation is asked before Current is checked, so the user sees the question even
        /// when there is no current row. A No answer leaves the data unchanged. Removal affects
        /// only the binding source; nothing is saved here.
        /// </summary>
        public virtual void Delete()
        {
            if (ActiveBindingSource != null &&
                ShowDeleteMessageBox() == DialogResult.Yes &&
                ActiveBindingSource.Current != null)
            {
                ActiveBindingSource.RemoveCurrent();
            }
        }

        #endregion xx_INavigatable implementation

        #region xx_ISearchable implementation

        /// <summary>
        /// Opens the find dialog for the innermost focused control.
        /// </summary>
        public void Search()
        {
            this.Find(this, this.ActiveTopControl);
        }

        #endregion xx_ISearchable implementation

        #region xx_ISortable implementation

        /// <summary>
        /// Receives the sort info after each sort so the toolbar display can follow.
        /// </summary>
        public xx_ISortableSync SortableDisplayUpdate
        {
            get
            {
                return m_sortableSync;
            }
            set
            {
                m_sortableSync = value;
            }
        }

        /// <summary>
        /// Sorts through m_sortInfo and then passes it to the display sync. It does nothing in
        /// design mode or after OnClosed has cleared the sort state.
        /// </summary>
        public void SortAccending()
        {
            if (m_sortInfo == null)
            {
                return;
            }
            m_sortInfo.SortAsc();

            if (SortableDisplayUpdate != null)
            {
                SortableDisplayUpdate.SynchronizeISortable(m_sortInfo);
            }
        }

        public void SortDescending()
        {
            if (m_sortInfo == null)
            {
                return;
            }
            m_sortInfo.SortDesc();

            if (SortableDisplayUpdate != null)
            {
                SortableDisplayUpdate.SynchronizeISortable(m_sortInfo);
            }
        }

        #endregion xx_ISortable implementation

        #region xx_ILocalizable implementation

        /// <summary>
        /// Called from OnLoad before the Load event is raised. It sets the form icon, the filter
        /// provider icon, and the context menu texts and images from xx_Translate; an override that
        /// skips the base keeps the designer texts.
        /// </summary>
        public virtual void SetResources()
        {
            Icon = xx_Translate.IconTs;

            this.m_filterErrorProvider.Icon = xx_Translate.IconFilter;
            findToolStripMenuItem.Text = xx_Translate.Find;
            selectionFilterToolStripMenuItem.Text = xx_Translate.SelectionFilter;
            cancelFilterToolStripMenuItem.Text = xx_Translate.CancelFilter;
            sortAscendingToolStripMenuItem.Text = xx_Translate.SortAscending;
            sortDescendingToolStripMenuItem.Text = xx_Translate.SortDescending;
            undoToolStripMenuItem.Text = xx_Translate.Undo;
            redoToolStripMenuItem.Text = xx_Translate.Redo;
            cutToolStripMenuItem.Text = xx_Translate.Cut;
            copyToolStripMenuItem.Text = xx_Translate.Copy;
            pasteToolStripMenuItem.Text = xx_Translate.Paste;
            deleteToolStripMenuItem.Text = xx_Translate.Delete;
            selectAllToolStripMenuItem.Text = xx_Translate.SelectAll;
            sendEmailToolStripMenuItem.Text = xx_Translate.SendMail;

            findToolStripMenuItem.Image = xx_Translate.ImageFind;
            selectionFilterToolStripMenuItem.Image = xx_Translate.ImageSelectionFilter;
            cancelFilterToolStripMenuItem.Image = xx_Translate.ImageCancelFilter;
            sortAscendingToolStripMenuItem.Image = xx_Translate.ImageSortAscending;
            sortDescendingToolStripMenuItem.Image = xx_Translate.ImageSortDescending;
            undoToolStripMenuItem.Image = xx_Translate.ImageUndo;
            redoToolStripMenuItem.Image = xx_Translate.ImageRedo;
            cutToolStripMenuItem.Image = xx_Translate.ImageCut;
            copyToolStripMenuItem.Image = xx_Translate.ImageCopy;
            pasteToolStripMenuItem.Image = xx_Translate.ImagePaste;
            deleteToolStripMenuItem.Image = xx_Translate.ImageDelete16x16;
            sendEmailToolStripMenuItem.Image = xx_Translate.ImageMail;
        }

        /// <summary>
        /// Logs through xx_Debug.Fail with the exception, then shows the translated message
        /// followed by the exception's string form.
        /// </summary>
        public static void ShowConcurrencyMessagebox(DBConcurrencyException ex)
        {
            xx_Debug.Fail(xx_Translate.ConcurrencyException, 12402, ex);

            MessageBox.Show(xx_Translate.ConcurrencyException + ex, xx_Translate.ConcurrencyExceptionCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowConcurrencyInSqlMessagebox(System.Data.SqlClient.SqlException ex)
        {
            xx_Debug.Fail(xx_Translate.ConcurrencyException, 12403, ex);

            MessageBox.Show(xx_Translate.ConcurrencyException + ex, xx_Translate.ConcurrencyExceptionCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Unlike the other error dialogs, this one shows only ex.Message.
        /// </summary>
        public static void ShowSqlExceptionMessagebox(System.Data.SqlClient.SqlException ex)
        {
            xx_Debug.Fail(xx_Translate.SqlException, 12404, ex);

            MessageBox.Show(ex.Message, xx_Translate.SqlExceptionCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowGeneralErrorMessagebox(System.Exception ex)
        {
            xx_Debug.Fail(xx_Translate.GeneralException, 12405, ex);

            MessageBox.Show(xx_Translate.GeneralException + ex, xx_Translate.GeneralExceptionCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The caption is the application name from xx_GlobalInfo rather than a translated caption.
        /// </summary>
        public static void ShowPrintErrorMessageBox(System.ComponentModel.Win32Exception ex)
        {
            xx_Debug.Fail(xx_Translate.PrinterNotFound, 12406, ex);
            MessageBox.Show(xx_Translate.PrinterNotFound, xx_GlobalInfo.ActiveInstance.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowCancelInputMessageBox()
        {
            return ShowCancelInputMessageBox(xx_Translate.CancelInput);
        }

        /// <summary>
        /// Returns Yes or No; CancelInput treats only Yes as confirmation.
        /// </summary>
        public static DialogResult ShowCancelInputMessageBox(string message)
        {
            return MessageBox.Show(message, xx_GlobalInfo.ActiveInstance.ApplicationName,
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Shows a print dialog seeded with the given settings. The settings reference is replaced
        /// only when the user confirms with OK, so Cancel leaves the caller's reference as it was.
        /// </summary>
        public static DialogResult ShowPrinterSelectionDialog(ref PrinterSettings settings)
        {
            // Print dialog declaration.
            PrintDialog printDialog = new PrintDialog();

            printDialog.AllowCurrentPage = true;
            printDialog.AllowSomePages = true;
            printDialog.UseEXDialog = true;

            if (settings != null)
            {
                printDialog.PrinterSettings = settings;
            }
            DialogResult result = printDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                settings = printDialog.PrinterSettings;
            }
            return result;
        }

        #endregion xx_ILocalizable implementation

        #region Protected methods

        /// <summary>
        /// Hook for subclasses to fill the DataSet. It is called once in OnLoad for dialogs and on
        /// every activation for MDI children.
        /// </summary>
        protected virtual void LoadInitialData()
        {
        }

        /// <summary>
        /// Linear search for the first row whose column equals value. Returns its index in
        /// bindingSource.List, or -1 when the source is null or empty, the column is absent or
        /// nothing matches.
        /// </summary>
        public static int FindInBindingSource(BindingSource bindingSource, string columnName, object value)
        {
            int position = -1;
            bool hasColumn = false;

            // The column is looked up once, on the first item's table. The loop below runs only if
            // the column exists, which also keeps it away from a null source.
            if (bindingSource != null && bindingSource.List != null && bindingSource.List.Count > 0)
            {
                DataRowView rowview = bindingSource.List[0] as DataRowView;

                if (rowview != null && rowview.Row != null)
                {
                    hasColumn = rowview.Row.Table.Columns.Contains(columnName);
                }
            }

            for (int i = 0; hasColumn && (i < bindingSource.List.Count); i++)
            {
                DataRowView rowview = bindingSource.List[i] as DataRowView;

                if (rowview != null && rowview.Row != null)
                {
                    object currentValue = rowview.Row[columnName];

                    // Uses object.Equals on boxed values, so the types must match: an Int32 column
                    // holding 5 matches 5 but not 5L. Example: rows with Id 3, 5, 5 and value 5
                    // give position 1.
                    if (currentValue != null && currentValue.Equals(value))
                    {
                        position = i;
                        break;
                    }
                }
            }
            return position;
        }

        #endregion Protected methods

        #region Private fields

        /// <summary>
        /// Holds every form constructed outside design mode until OnClosed or Dispose removes it.
        /// RemoveAllDataChangedEventHandlers walks this list.
        /// </summary>
        private static List<xx_BaseForm> m_instances = new List<xx_BaseForm>();
        private bool m_loaded;
        private bool m_saving;

        private DataSet m_dataSource;
        /// <summary>
        /// Result of the last AddNew. While non-null it marks pending new input:
        /// IsNewlyAddedDataValid checks it, it blocks CanReactivate, and CancelInput discards it.
        /// Save and CancelNewRowInput reset it.
        /// </summary>
        private object m_newlyAddedData;
        private xx_BaseFormSortInfo m_sortInfo;
        private DataTable m_findResults;

        private bool m_loadDefaultValidations = true;
        private bool m_loadDefaultContextMenus = true;
        private bool m_loadOnEnter = true;

        /// <summary>
        /// Backing value for the explicit xx_IModifiy.CanAddNew; the public CanAddNew getter reads
        /// the binding source instead.
        /// </summary>
        private bool m_canAddNew = true;
        private bool m_canSave = true;
        private bool m_canDelete = true;

        private xx_ISortableSync m_sortableSync;
        private xx_INavigatableSync m_navigatableSync;
        private xx_IClipboardFunctionsSync m_clipboardFunctionsSync;

        /// <summary>
        /// Set after a context-menu paste into a text box and cleared before a Ctrl+V paste.
        /// </summary>
        private bool m_pastedFromContextMenu;
        /// <summary>
        /// Guard counters. AddDataChangedEvents and AddEventHandlers increment them, and
        /// RemoveDataChangedEvents and RemoveEventHandlers reset them to zero.
        /// </summary>
        private ushort m_addDataChangedEventHandlersCount;
        private ushort m_addEventHandlersCount;

        // Instance number
        private int m_instanceNumber;
        /// <summary>
        /// Maps each concrete form type to the instance numbers currently in use, in the order they
        /// were handed out.
        /// </summary>
        private static Dictionary<System.Type, List<int>> m_instanceCounter = new Dictionary<System.Type, List<int>>();

        // Filter menu item
        private xx_FilterMenuItem m_filterMenuItem;
        /// <summary>
        /// Marks the controls a filter was set on; it is disposed and set to null in OnClosed.
        /// </summary>
        private ErrorProvider m_filterErrorProvider = new ErrorProvider();
        private bool m_threadNumpadPointAsDecimalChar = true;
        #endregion Private fields

        #region Public methods

        /// <summary>
        /// Skipped while a save is already running or when no DataSet is set.
        /// </summary>
        public void Save()
        {
            if (!m_saving && m_dataSource != null)
            {
                // Data-changed handlers are detached for the whole save so the save does not
                // trigger them. The finally block reattaches them even after an error.
                RemoveDataChangedEvents();
                m_saving = true;

                try
                {
                    // End-edit subscribers run before HasChanges, so pending row edits they commit
                    // are counted.
                    this.SaveEndEditBindingSources();

                    // With nothing changed, no save events fire. Otherwise the order is: save data
                    // sources, before-accept notification, AcceptChanges, after-accept
                    // notification.
                    if (HasChanges() == true)
                    {
                        this.SaveDataTables();
                        OnNotifyBeforeAcceptChanges(EventArgs.Empty);
                        this.AcceptChanges();
                        OnNotifyAfterAcceptChanges(EventArgs.Empty);
                    }
                }
                catch (DBConcurrencyException concurrencyEx)
                {
                    ShowConcurrencyMessagebox(concurrencyEx);
                    this.RejectChanges();
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    // SQL error number 547 goes to xx_SqlExceptionHandling without rejecting
                    // changes. Number 50000 is shown as a concurrency conflict and any other
                    // number as a plain SQL error; both are followed by RejectChanges.
                    if (sqlEx.Number == 547)
                    {
                        xx_SqlExceptionHandling.HandleDeletedFKException(DataSource, sqlEx);
                    }
                    else if (sqlEx.Number == 50000)
                    {
                        ShowConcurrencyInSqlMessagebox(sqlEx);
                        this.RejectChanges();
                    }
                    else
                    {
                        ShowSqlExceptionMessagebox(sqlEx);
                        this.RejectChanges();
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is shown and the in-memory changes are rolled back.
                    ShowGeneralErrorMessagebox(ex);
                    this.RejectChanges();
                }
                finally
                {
                    m_saving = false;
                    AddDataChangedEvents();
                }
            }
            // Runs on every call, including a skipped save, so pending new input is no longer
            // treated as new afterwards.
            m_newlyAddedData = null;
        }

        /// <summary>
        /// Subclasses may widen this beyond the DataSet; the base returns false when no DataSet is
        /// set.
        /// </summary>
        protected virtual bool HasChanges()
        {
            return DataSource != null && DataSource.HasChanges();
        }

        /// <summary>
        /// Empty hook between the before-accept and after-accept notifications; overrides or
        /// subscribers decide how changes are accepted.
        /// </summary>
        protected virtual void AcceptChanges()
        {
        }

        protected virtual void SaveDataTables()
        {
            OnNotifySaveDataSources(EventArgs.Empty);
        }

        protected virtual void SaveEndEditBindingSources()
        {
            OnNotifyEndEdit(EventArgs.Empty);
        }

        /// <summary>
        /// Data-level errors are checked first. When any are found, the controls' own Validating
        /// events are not run at all. Navigation, closing and reactivation all rely on this
        /// combined check.
        /// </summary>
        public override bool ValidateChildren()
        {
            bool isValid = this.IsDataInputValid();

            if (isValid)
            {
                isValid = base.ValidateChildren();
            }
            return isValid;
        }

        /// <summary>
        /// Any row error in the DataSet makes the input invalid; each affected table's error rows
        /// are reported through xx_Debug first. Example: two error rows in one table log "2
        /// Error(s) in SetName.TableName" and the method returns false.
        /// </summary>
        protected bool IsDataInputValid()
        {
            bool isValid = true;

            if (DataSource != null && DataSource.HasErrors)
            {
                foreach (DataTable table in DataSource.Tables)
                {
                    DataRow[] rowsInError = table.GetErrors();

                    if (rowsInError != null && rowsInError.Length > 0)
                    {
                        xx_Debug.Message("{2} Error(s) in {0}.{1}", DataSource.DataSetName, table.TableName, rowsInError.Length);

                        foreach (DataRow row in rowsInError)
                        {
                            xx_Debug.ReportRowErrors(row);
                        }
                    }
                }
                isValid = false;
            }

            // Pending new input is checked only when the DataSet itself has no errors.
            if (isValid && m_newlyAddedData != null)
            {
                isValid = this.IsNewlyAddedDataValid();
            }
            return isValid;
        }

        /// <summary>
        /// NewlyAddedData may be a DataRowView, a DataRow, or a list of either, such as a DataView.
        /// Rows marked Deleted are skipped, and the first row with errors makes the result false.
        /// </summary>
        protected virtual bool IsNewlyAddedDataValid()
        {
            bool isValid = true;

            DataRowView rowViewNewlyAddedData;
            DataRow rowNewlyAddedDataData;
            System.Collections.IList listNewlyAddedData;

            rowViewNewlyAddedData = m_newlyAddedData as DataRowView;
            rowNewlyAddedDataData = m_newlyAddedData as DataRow;
            listNewlyAddedData = m_newlyAddedData as System.Collections.IList;

            // A row view is unwrapped to its row so that single rows share one check.
            if (rowViewNewlyAddedData != null)
            {
                rowNewlyAddedDataData = rowViewNewlyAddedData.Row;
            }

            if (rowNewlyAddedDataData != null)
            {
                if (rowNewlyAddedDataData.RowState != DataRowState.Deleted &&
                    rowNewlyAddedDataData.HasErrors)
                {
                    xx_Debug.Message("xx_BaseForm.NewlyAddedData contains errors: ");
                    xx_Debug.ReportRowErrors(rowNewlyAddedDataData);
                    isValid = false;
                }
            }
            else
            {
                // Reached only when the data is not a single row; list items of other types are
                // ignored.
                if (listNewlyAddedData != null)
                {
                    foreach (object item in listNewlyAddedData)
                    {
                        DataRowView rowViewNewlyAddedListData = item as DataRowView;
                        DataRow rowNewlyAddedListData = item as DataRow;

                        if (rowViewNewlyAddedListData != null)
                        {
                            rowNewlyAddedListData = rowViewNewlyAddedListData.Row;
                        }

                        // Deleted rows are skipped. isValid is overwritten for each row, so the
                        // loop relies on break to keep the first false.
                        if (rowNewlyAddedListData != null &&
                            rowNewlyAddedListData.RowState != DataRowState.Deleted)
                        {
                            isValid = !rowNewlyAddedListData.HasErrors;

                            if (!isValid)
                            {
                                xx_Debug.Message("xx_BaseForm.NewlyAddedData contains errors: ");
                                xx_Debug.ReportRowErrors(rowNewlyAddedListData);
                                break;
                            }
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Drops pending new input, cancels the binding source's current edit, then rolls back the
        /// DataSet.
        /// </summary>
        protected virtual void CancelNewRowInput()
        {
            m_newlyAddedData = null;

            if (this.ActiveBindingSource != null)
            {
                this.ActiveBindingSource.CancelEdit();
            }
            this.RejectChanges();
        }

        /// <summary>
        /// After rolling back, any row errors that remain are cleared so a later IsDataInputValid
        /// does not fail on them.
        /// </summary>
        protected virtual void RejectChanges()
        {
            if (m_dataSource != null)
            {
                m_dataSource.RejectChanges();
                foreach (DataTable table in m_dataSource.Tables)
                {
                    foreach (DataRow row in table.GetErrors())
                    {
                        row.ClearErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Runs BeforeAddNew, then OnAddNew with data-changed handlers detached so creating the row
        /// does not trigger them, then AfterAddNew. The object OnAddNew returns becomes
        /// NewlyAddedData.
        /// </summary>
        public void AddNew()
        {
            BeforeAddNew();
            this.RemoveDataChangedEvents();
            OnAddNew(out m_newlyAddedData);
            this.AddDataChangedEvents();
            AfterAddNew();
        }

        /// <summary>
        /// The base returns null, so AddNew without an override leaves no pending new input.
        /// </summary>
        protected virtual void OnAddNew(out object newObject)
        {
            newObject = null;
        }

        protected virtual void BeforeAddNew()
        {
        }

        public virtual void AfterAddNew()
        {
        }

        /// <summary>
        /// Uses AutoCompleteMode.Append by default.
        /// </summary>
        public static void InitAutoCompletion(params ComboBox[] comboBoxes)
        {
            xx_BaseForm.InitAutoCompletion(AutoCompleteMode.Append, comboBoxes);
        }

        /// <summary>
        /// Each combo box autocompletes from its own item list.
        /// </summary>
        public static void InitAutoCompletion(AutoCompleteMode mode, params ComboBox[] comboBoxes)
        {
            foreach (ComboBox comboBox in comboBoxes)
            {
                comboBox.AutoCompleteMode = mode;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        /// <summary>
        /// Runs after the form is first displayed. For MDI children it positions the toolstrip next
        /// to the binding navigator; then it attaches the shared context menu and adds the instance
        /// number to the title.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (!DesignMode)
            {
                if (MdiParent != null)
                {
                    if (MdiParent.BindingNavigator != null && MdiParent.MainToolbar != null)
                    {
                        // The point is the navigator's right edge at half its height. Example: X
                        // 100, Y 4, width 250, height 25 gives (350, 16), because 25 / 2 is 12 in
                        // integer division. The index of the last toolbar row is passed along with
                        // it.
                        Point point = new Point();

                        point.X = MdiParent.BindingNavigator.Location.X + MdiParent.BindingNavigator.Width;
                        point.Y = MdiParent.BindingNavigator.Location.Y + (MdiParent.BindingNavigator.Height / 2);
                        OnToolStripLoad(MdiParent.MainToolbar.Rows.Length - 1, point);
                    }
                }
                this.LoadDbControlContextMenu();
                this.AddInStanceNumberToFormText();
            }

            // Ends the wait cursor set in OnLoad.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Applies only from the second instance on: the second open form titled Orders becomes
        /// "Orders [2]", while instance 1 keeps its plain title.
        /// </summary>
        protected virtual void AddInStanceNumberToFormText()
        {
            if (m_instanceNumber > 1)
            {
                this.Text = string.Format("{0} [{1}]", this.Text, m_instanceNumber);
            }
        }

        /// <summary>
        /// KeyPreview, set in InitializeComponent, is what lets this override receive keys pressed
        /// in child controls.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Each KeyPress will also be handled in the
            // WndProc but the KeyEventArgs.Handled flag will be locked
            // to the inital KeyDown. This is the reason why ESC can't be canceled.
            // Instead of returning this state from the WndProc
            // the most popular key combinations are caught here.
            if (!e.Handled)
            {
                // Escape asks whether to discard input, and the key is marked handled even if the
                // user answers No.
                if (e.KeyCode == Keys.Escape && e.Modifiers == Keys.None)
                {
                    e.Handled = true;
                    this.CancelInput();
                }

                // Requires an exact modifier match, so Ctrl+Shift+V is not caught. A keyboard
                // paste clears the context-menu flag before pasting into the focused control.
                if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                {
                    e.Handled = true;
                    m_pastedFromContextMenu = false;
                    this.Paste();
                    return;
                }

                if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
                {
                    e.Handled = true;
                    this.Copy();
                    return;
                }

                if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
                {
                    e.Handled = true;
                    this.Cut();
                    return;
                }

                if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
                {
                    e.Handled = true;
                    this.SelectAll();
                    return;
                }
                // Ctrl+W closes the form without marking the key handled; OnClosing then validates
                // and may still cancel the close.
                if (e.Control && e.KeyCode == Keys.W && e.Alt == false && e.Shift == false)
                {
                    this.Close();
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Loading subscribers run before anything else, including the cursor change.
            this.OnNotifyLoading(e);
            Cursor = Cursors.WaitCursor;

            if (!this.DesignMode)
            {
                // Texts and stored settings are applied before base.OnLoad raises the Load event,
                // so Load handlers already see them.
                this.SetResources();
                this.LoadRegistryValues();
            }

            base.OnLoad(e);

            if (!DesignMode)
            {
                // Enter hooks are attached after the Load event, so controls that Load handlers
                // add are covered too.
                if (this.m_loadOnEnter)
                {
                    this.LoadOnEnterEvents(this);
                }
                CheckClipboardFunctionToolbar();
                // From here on, OnActivated and OnDeactivate do their data work.
                this.m_loaded = true;

                // Dialogs load their data once here; MDI children load in OnActivated instead.
                if (this.IsDialog)
                {
                    this.LoadInitialData();
                }
                // Attaching first detaches the handlers of every open form, so only the form
                // loaded last keeps its menu handlers.
                this.AddEventHandlers();
            }
        }

        /// <summary>
        /// On each activation of a loaded form that is not saving, it detaches every form's
        /// handlers, reloads data for MDI children and reattaches this form's handlers.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            this.OnNotifyActivated(e);
            base.OnActivated(e);

            if (!DesignMode && m_loaded && !m_saving)
            {
                RemoveAllDataChangedEventHandlers();

                if (!IsDialog)
                {
                    this.LoadInitialData();
                }
                this.AddEventHandlers();
            }
        }

        /// <summary>
        /// True only when the window that lost activation is an xx_BaseForm dialog closed with OK,
        /// this form has no pending new input, and this form passes ValidateChildren. WndProc then
        /// reruns OnActivated, so an MDI child reloads its data after the dialog.
        /// </summary>
        protected virtual bool CanReactivate(Form prevForm)
        {
            xx_BaseForm baseForm = prevForm as xx_BaseForm;

            if (baseForm == null)
            {
                return false;
            }
            return baseForm.IsDialog &&
               (baseForm.DialogResult == DialogResult.OK &&
                  this.m_newlyAddedData == null &&
                  this.ValidateChildren());
        }

        /// <summary>
        /// Decides whether the control edits a numeric value. Grid editing controls are resolved
        /// through their current column and text boxes through their Text binding. Only single,
        /// double, decimal and the 16-, 32- and 64-bit integer types count.
        /// </summary>
        protected virtual bool UseDecimalCharAsNumpadChar(Control control)
        {
            bool used = false;
            System.Type type = null;
            object dataSource = null;
            string dataMember = null;
            string memberName = null;

            if (control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl editingControl = control as DataGridViewTextBoxEditingControl;

                if (editingControl != null &&
                    editingControl.EditingControlDataGridView != null &&
                    editingControl.EditingControlDataGridView.CurrentCell != null &&
                    editingControl.EditingControlDataGridView.CurrentCell.OwningColumn != null)
                {
                    dataSource = editingControl.EditingControlDataGridView.DataSource;
                    dataMember = editingControl.EditingControlDataGridView.DataMember;
                    memberName = editingControl.EditingControlDataGridView.CurrentCell.OwningColumn.DataPropertyName;

                    // For unbound columns or virtual mode, the column's ValueType is used
                    // directly, since there is no data property to resolve.
                    if (string.IsNullOrEmpty(memberName) || editingControl.EditingControlDataGridView.VirtualMode)
                    {
                        type = editingControl.EditingControlDataGridView.CurrentCell.OwningColumn.ValueType;
                    }
                }
            }
            else
            {
                if (control is TextBoxBase)
                {
                    Binding binding = control.DataBindings["Text"];

                    if (binding != null)
                    {
                        dataSource = binding.DataSource;
                        memberName = binding.BindingMemberInfo.BindingMember;
                    }
                }
            }

            // Otherwise the bound member's type is resolved through xx_DataBindingHelper; for an
            // unbound text box it receives a null data source and member.
            if (type == null)
            {
                xx_DataBindingHelper helper = new xx_DataBindingHelper(dataSource, dataMember);

                type = helper.GetUnderlyingType(memberName);
            }

            if (type != null)
            {
                if (type == typeof(Single) || type == typeof(Double) || type == typeof(Decimal) ||
                   type == typeof(Int16) || type == typeof(Int32) || type == typeof(Int64) ||
                   type == typeof(UInt32) || type == typeof(UInt64) || type == typeof(UInt16))
                {
                        used = true;
                }
            }

            return used;
        }

        /// <summary>
        /// Sees key-down messages before the focused control handles them. A numpad decimal key on
        /// a numeric field is passed to xx_WinFormUtil.ReplaceCharWidthDecimalChar, and the message
        /// then continues to the base preview either way.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;

            if (m.Msg == WM_KEYDOWN)
            {
                const int VK_DECIMAL = 110;

                // WParam carries the virtual-key code, compared against VK_DECIMAL.
                bool numpadPoint = m.WParam.ToInt32() == VK_DECIMAL;

                if (numpadPoint && m_threadNumpadPointAsDecimalChar)
                {
                    Control control = Control.FromHandle(m.HWnd);

                    if (control != null && this.UseDecimalCharAsNumpadChar(control) == true)
                    {
                        xx_WinFormUtil.ReplaceCharWidthDecimalChar(this, m);
                    }
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Base processing runs first. On WM_NCACTIVATE with WParam 1, when LParam is positive, the
        /// code treats LParam as the handle of the previously active window. It reruns OnActivated
        /// if CanReactivate approves; otherwise it only reattaches handlers. Either way it returns.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_NCACTIVATE = 0x86;

            if (m.Msg == WM_NCACTIVATE)
            {
                if (m.WParam.ToInt32() == 1 && m.LParam.ToInt32() > 0)
                {
                    Form prevForm = Control.FromHandle(m.LParam) as Form;

                    if (this.CanReactivate(prevForm))
                    {
                        this.OnActivated(EventArgs.Empty);
                    }
                    else
                    {
                        if (m_saving == false)
                        {
                            this.AddEventHandlers();
                        }
                    }
                    return;
                }
            }

            // Activation messages without a positive LParam reattach handlers, unless a save is
            // running.
            if (m.Msg == WM_NCACTIVATE)
            {
                if (m.WParam.ToInt32() == 1 && m_saving == false)
                {
                    // ACTIVATED
                    this.AddEventHandlers();
                }
            }
        }

        /// <summary>
        /// A dialog closed with OK must validate. A dialog closed any other way discards its input.
        /// An MDI child closes when it is valid or when the user confirms discarding. If closing
        /// proceeds and input was not discarded, Save runs when CanSave is set.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // PositionChanged is detached while validation, CancelInput and Save run, so position
            // moves they cause do not reach the navigation sync. It is reattached at the end
            // whether or not closing was canceled.
            if (ActiveBindingSource != null)
            {
                ActiveBindingSource.PositionChanged -= BindingSource_PositionChanged;
            }
            // The default No means input was not discarded, so a successful close saves.
            DialogResult inputCancelResult = DialogResult.No;

            if (this.IsDialog)
            {
                if (this.DialogResult == DialogResult.OK)
                {
                    if (!this.ValidateChildren())
                    {
                        e.Cancel = true;
                    }
                }
                else // Canceled, binding propertys requires that no invalid value is stored
                {
                    // ask is false, so this class's CancelInput returns Yes without a prompt:
                    // input is discarded and closing proceeds. An override may return another
                    // value and keep the form open.
                    inputCancelResult = this.CancelInput(String.Format(xx_Translate.InvalidInput, this.Text), false);

                    if (inputCancelResult == DialogResult.Yes)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                /* The MDI message loop closes the form, if CloseReason is ApplicationExitCall.
                 * Therefor the Save routine has to verify that the data is both valid and newly added/changed.
                 * Because even if the requrement gets checked before the closing event, the required nonempty
                 * fields may got empty afterwards.
                 *
                 * If ValidateChildren fails, a message will be shown to the user if he wants to leave the form
                 * anyways. Otherwise the closing is canceled.
                 */
                if (ValidateChildren())
                {
                    e.Cancel = false;
                }
                else
                {
                    // The user is asked. Yes discards input and closes; any other answer keeps the
                    // form open.
                    inputCancelResult = this.CancelInput(String.Format(xx_Translate.InvalidDataCancelInput, this.Text), true);

                    if (inputCancelResult == DialogResult.Yes)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }

            // Closing subscribers and the base Closing event see e.Cancel as decided above and may
            // still change it.
            this.OnNotifyClosing(e);
            base.OnClosing(e);

            if (!e.Cancel)
            {
                // Input the user chose to discard (Yes) is not saved.
                if (m_canSave && (inputCancelResult != DialogResult.Yes))
                {
                    Save();
                }
                m_loaded = false; // Don't let the base class validate a disposed object;
                this.RemoveEventHandlers();
            }

            if (ActiveBindingSource != null)
            {
                ActiveBindingSource.PositionChanged += BindingSource_PositionChanged;
            }
        }

        /// <summary>
        /// Releases per-form state after the form has closed: the filter provider, stored settings,
        /// the instance number, the m_instances entry, the Enter hooks and the sort state.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (m_filterErrorProvider != null)
            {
                m_filterErrorProvider.Dispose();
                m_filterErrorProvider = null;
            }

            if (ActiveBindingSource != null)
            {
                ActiveBindingSource.PositionChanged -= this.BindingSource_PositionChanged;
            }

            if (!DesignMode)
            {
                this.SaveRegistryValues();
            }
            base.OnClosed(e);
            // Frees this number for the type; the next form of that type gets the last remaining
            // number plus 1.
            this.RemoveInstanceNumber();

            if (m_instances.Contains(this))
            {
                m_instances.Remove(this);
            }
            this.UnloadOnEnterEvents(this);
            m_sortInfo = null;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            this.OnNotifyDeActivated(e);

            // PositionChanged is not reattached here; only the ActiveBindingSource setter and
            // OnClosing add it back.
            if (ActiveBindingSource != null)
            {
                ActiveBindingSource.PositionChanged -= BindingSource_PositionChanged;
            }

            // A loaded MDI child saves when it loses activation, but only if validation passes;
            // dialogs never save here.
            if (Loaded)
            {
                if (IsDialog == false)
                {
                    if (this.ValidateChildren())
                    {
                        this.Save();
                    }
                }
            }
            base.OnDeactivate(e);
            // Lets subclasses hide their toolstrip; ShowFormSettings is the counterpart that shows
            // it.
            OnToolStripVisibilityChanged(false);
        }

        #endregion Public methods

        #region Events and Eventhandlers

        private void sortAscendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortAccending();
        }

        private void sortDescendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDescending();
        }

        /// <summary>
        /// Prepares the shared menu for the control it opens on. It resets the filter editor and
        /// dispatches on the exact control type, so subclasses of these types get the generic
        /// handler.
        /// </summary>
        private void dbControlContextMenu_Opening(object sender, CancelEventArgs e)
        {
            xx_FilterMenuItem item = (xx_FilterMenuItem)((ToolStripControlHost)dbControlContextMenu.Items[FilterMenuItemIndex]).Control;
            // The editor's width follows the menu width, and its filter text starts empty each
            // time the menu opens.
            item.Width = dbControlContextMenu.Width - 61;
            item.FilterValue.Text = "";

            System.Type controlType = dbControlContextMenu.SourceControl.GetType();

            if (controlType == typeof(TextBox) || controlType == typeof(MaskedTextBox))
            {
                this.OnTextBoxBaseContextMenuOpening((TextBoxBase)dbControlContextMenu.SourceControl);
            }
            else
            {
                if (controlType == typeof(ComboBox))
                {
                    this.OnComboBoxContextMenuOpening((ComboBox)dbControlContextMenu.SourceControl);
                }
                else if (controlType == typeof(DateTimePicker))
                {
                    this.OnDateTimePickerContextMenuOpening((DateTimePicker)dbControlContextMenu.SourceControl);
                }
                else if (controlType == typeof(CheckBox))
                {
                    this.onCheckBoxContextMenuOpening((CheckBox)dbControlContextMenu.SourceControl);
                }
                else
                {
                    this.OnControlContextMenuOpening(dbControlContextMenu.SourceControl);
                }
            }
        }

        /// <summary>
        /// Called from OnShown. With LoadDefaultContextMenus false, no control gets the shared menu
        /// automatically.
        /// </summary>
        public void LoadDbControlContextMenu()
        {
            if (this.m_loadDefaultContextMenus)
            {
                this.LoadContextMenu(this);
            }
        }

        /// <summary>
        /// Recurses only into the listed exact container types, so controls inside other containers
        /// such as UserControls are not reached. Every visited control that has any data binding
        /// gets the shared menu, containers included.
        /// </summary>
        private void LoadContextMenu(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                System.Type controlType = control.GetType();

                if (controlType == typeof(GroupBox) ||
                    controlType == typeof(SplitContainer) ||
                    controlType == typeof(SplitterPanel) ||
                    controlType == typeof(FlowLayoutPanel) ||
                    controlType == typeof(Panel) ||
                    controlType == typeof(TabControl) ||
                    controlType == typeof(TabPage) ||
                    controlType == typeof(TableLayoutPanel))
                {
                    this.LoadContextMenu(control);
                }

                if (control.DataBindings.Count > 0)
                {
                    this.AddContextMenu(control);
                }
            }
        }

        /// <summary>
        /// Assigns the shared dbControlContextMenu, whose opening handler adapts it to the control.
        /// </summary>
        public void AddContextMenu(Control control)
        {
            control.ContextMenuStrip = this.DbControlContextMenu;
        }

        public void AddContextMenu(Control control, ContextMenuStrip contextMenu)
        {
            control.ContextMenuStrip = contextMenu;
        }

        public ContextMenuStrip DbControlContextMenu
        {
            get
            {
                return dbControlContextMenu;
            }
        }

        /// <summary>
        /// Check boxes allow the selection filter and the filter editor, but no find, sort, undo,
        /// delete or select all. Cancel Filter is enabled only while a filter is set. Assumes
        /// ActiveBindingSource is set.
        /// </summary>
        protected virtual void onCheckBoxContextMenuOpening(CheckBox checkBox)
        {
            findToolStripMenuItem.Enabled = false;
            selectionFilterToolStripMenuItem.Enabled = true;

            if (ActiveBindingSource.Filter == null)
            {
                this.cancelFilterToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.cancelFilterToolStripMenuItem.Enabled = true;
            }
            this.dbControlContextMenu.Items["Filter"].Enabled = true;

            toolStripSeparatorSort.Visible = false;
            this.sortAscendingToolStripMenuItem.Visible = false;
            this.sortDescendingToolStripMenuItem.Visible = false;

            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;

            CheckClipboardFunctionContextMenu(checkBox);
            this.deleteToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Combo boxes allow find and the clipboard items only; all filter items stay disabled.
        /// </summary>
        protected virtual void OnComboBoxContextMenuOpening(ComboBox comboBox)
        {
            findToolStripMenuItem.Enabled = true;
            selectionFilterToolStripMenuItem.Enabled = false;
            cancelFilterToolStripMenuItem.Enabled = false;
            this.dbControlContextMenu.Items["Filter"].Enabled = false;

            toolStripSeparatorSort.Visible = false;
            this.sortAscendingToolStripMenuItem.Visible = false;
            this.sortDescendingToolStripMenuItem.Visible = false;

            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;

            CheckClipboardFunctionContextMenu(comboBox);
            this.deleteToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Date pickers allow find, filtering and sorting, and the sort items are shown with the
        /// current direction checked. Assumes ActiveBindingSource is set.
        /// </summary>
        protected virtual void OnDateTimePickerContextMenuOpening(DateTimePicker control)
        {
            findToolStripMenuItem.Enabled = true;
            selectionFilterToolStripMenuItem.Enabled = true;

            if (ActiveBindingSource.Filter == null)
            {
                this.cancelFilterToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.cancelFilterToolStripMenuItem.Enabled = true;
            }
            this.dbControlContextMenu.Items["Filter"].Enabled = true;

            toolStripSeparatorSort.Visible = true;
            this.sortAscendingToolStripMenuItem.Visible = true;
            this.sortDescendingToolStripMenuItem.Visible = true;
            // A sort item is checked only if this picker is the control that was last sorted.
            this.ToolStripSortItemsChangeChecked(control, typeof(ToolStripMenuItem), this.sortAscendingToolStripMenuItem, this.sortDescendingToolStripMenuItem);

            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;

            CheckClipboardFunctionContextMenu(control);
            this.deleteToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Other bound controls get no find, filter, sort or edit items. Copy is disabled even when
        /// CheckClipboardFunctionContextMenu has just enabled it.
        /// </summary>
        protected virtual void OnControlContextMenuOpening(Control control)
        {
            findToolStripMenuItem.Enabled = false;
            selectionFilterToolStripMenuItem.Enabled = false;
            cancelFilterToolStripMenuItem.Enabled = false;
            this.dbControlContextMenu.Items["Filter"].Enabled = false;

            toolStripSeparatorSort.Visible = false;
            this.sortAscendingToolStripMenuItem.Visible = false;
            this.sortDescendingToolStripMenuItem.Visible = false;

            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;

            CheckClipboardFunctionContextMenu(control);
            this.copyToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Text boxes get the fullest menu: find, filters, sort, undo when the box can undo, delete
        /// and select all. Assumes ActiveBindingSource is set.
        /// </summary>
        protected virtual void OnTextBoxBaseContextMenuOpening(TextBoxBase textBoxBase)
        {
            findToolStripMenuItem.Enabled = true;

            if (ActiveBindingSource.Filter == null)
            {
                this.cancelFilterToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.cancelFilterToolStripMenuItem.Enabled = true;
            }
            selectionFilterToolStripMenuItem.Enabled = true;
            this.dbControlContextMenu.Items["Filter"].Enabled = true;

            toolStripSeparatorSort.Visible = true;
            this.sortAscendingToolStripMenuItem.Visible = true;
            this.sortDescendingToolStripMenuItem.Visible = true;
            this.ToolStripSortItemsChangeChecked(textBoxBase, typeof(ToolStripMenuItem), this.sortAscendingToolStripMenuItem, this.sortDescendingToolStripMenuItem);

            this.undoToolStripMenuItem.Enabled = textBoxBase.CanUndo;
            this.redoToolStripMenuItem.Enabled = false;

            CheckClipboardFunctionContextMenu(textBoxBase);
            this.deleteToolStripMenuItem.Enabled = true;
            this.selectAllToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Filters on the current text of the control the menu was opened on.
        /// </summary>
        private void selectionFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetFilter(this.dbControlContextMenu.SourceControl, this.dbControlContextMenu.SourceControl.Text);
        }

        /// <summary>
        /// Only exact TextBox and ComboBox types are handled.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Type controlType = this.dbControlContextMenu.SourceControl.GetType();

            if (controlType == typeof(TextBox))
            {
                ((TextBox)dbControlContextMenu.SourceControl).SelectAll();
            }
            else if (controlType == typeof(ComboBox))
            {
                ((ComboBox)dbControlContextMenu.SourceControl).SelectAll();
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cut(dbControlContextMenu.SourceControl);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Copy(dbControlContextMenu.SourceControl);
        }

        /// <summary>
        /// Turning shortcuts off signals Paste(Control) that the call comes from the menu; that
        /// method then pastes and turns them back on.
        /// </summary>
        private void pastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBoxBase textBoxBase = this.dbControlContextMenu.SourceControl as TextBoxBase;

            if (textBoxBase != null)
            {
                if (textBoxBase.ShortcutsEnabled)
                {
                    textBoxBase.ShortcutsEnabled = false;
                }
            }
            this.Paste(dbControlContextMenu.SourceControl);
        }

        /// <summary>
        /// Delete empties an exact TextBox; other controls are ignored.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dbControlContextMenu.SourceControl.GetType() == typeof(TextBox))
            {
                ((TextBox)this.dbControlContextMenu.SourceControl).Text = "";
            }
        }

        /// <summary>
        /// Undo applies only to an exact TextBox.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dbControlContextMenu.SourceControl.GetType() == typeof(TextBox))
            {
                ((TextBox)this.dbControlContextMenu.SourceControl).Undo();
            }
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dbControlContextMenu.SourceControl.GetType() == typeof(TextBox))
            {
                TextBox textBox = (TextBox)this.dbControlContextMenu.SourceControl;
            }
        }

        private void cancelFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CancelFilter();
        }

        /// <summary>
        /// Opens the find dialog for the control the menu was opened on.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Find(this, dbControlContextMenu.SourceControl);
        }

        /// <summary>
        /// Enter in the filter editor applies its text as a filter on the source control and closes
        /// the menu.
        /// </summary>
        private void FilterValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox filterValue = (TextBox)sender;

            if (e.KeyChar == '\r')
            {
                SetFilter(this.dbControlContextMenu.SourceControl, filterValue.Text);
                dbControlContextMenu.Close();
            }
        }

        /// <summary>
        /// Hook for subclasses to place their toolstrip; OnShown calls it with the last toolbar row
        /// and the target point.
        /// </summary>
        protected virtual void OnToolStripLoad(int row, Point newPoint)
        {
        }

        /// <summary>
        /// Hook called with false from OnDeactivate and with true from ShowFormSettings.
        /// </summary>
        protected virtual void OnToolStripVisibilityChanged(bool visible)
        {
        }

        /// <summary>
        /// Attaches this form's menu handlers and data-changed events. The guard reports a second
        /// call without RemoveEventHandlers in between: it throws when a debugger is attached and
        /// logs through xx_Debug.Fail otherwise.
        /// </summary>
        protected virtual void AddEventHandlers()
        {
            if (m_addEventHandlersCount > 0)
            {
                if (xx_Debug.IsDebuggerAttached)
                {
                    throw new InvalidOperationException("AddEventHandlers already called");
                }
                xx_Debug.Fail("AddEventHandlers already called", 12401);
            }
            m_addEventHandlersCount++;

            // Detaches the handlers of every form in m_instances, this one included, before
            // attaching. Handlers therefore never stack, and only the calling form keeps its menu
            // handlers. Because this also runs this form's RemoveEventHandlers, the counter is
            // zero again when it returns.
            RemoveAllDataChangedEventHandlers();
            OnNotifyAddEventHandlers(EventArgs.Empty);
            AddDataChangedEvents();

            // Each handler is attached once per call. RemoveEventHandlers removes equal delegates,
            // which match by target and method.
            cancelFilterToolStripMenuItem.Click += new EventHandler(cancelFilterToolStripMenuItem_Click);
            sortAscendingToolStripMenuItem.Click += new EventHandler(sortAscendingToolStripMenuItem_Click);
            sortDescendingToolStripMenuItem.Click += new EventHandler(sortDescendingToolStripMenuItem_Click);
            undoToolStripMenuItem.Click += new EventHandler(undoToolStripMenuItem_Click);
            redoToolStripMenuItem.Click += new EventHandler(redoToolStripMenuItem_Click);
            cutToolStripMenuItem.Click += new EventHandler(cutToolStripMenuItem_Click);
            copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            pasteToolStripMenuItem.Click += new EventHandler(pastToolStripMenuItem_Click);
            deleteToolStripMenuItem.Click += new EventHandler(deleteToolStripMenuItem_Click);
            selectAllToolStripMenuItem.Click += new EventHandler(selectAllToolStripMenuItem_Click);
            dbControlContextMenu.Opening += new CancelEventHandler(dbControlContextMenu_Opening);
            findToolStripMenuItem.Click += new EventHandler(findToolStripMenuItem_Click);
            selectionFilterToolStripMenuItem.Click += new EventHandler(selectionFilterToolStripMenuItem_Click);

            if (m_filterMenuItem != null)
            {
                m_filterMenuItem.FilterValue.KeyPress += new KeyPressEventHandler(FilterValue_KeyPress);
            }
        }

        /// <summary>
        /// Static so the constructor and AddEventHandlers can reach every open form; each form's
        /// handler state is reset through RemoveEventHandlers.
        /// </summary>
        protected static void RemoveAllDataChangedEventHandlers()
        {
            foreach (xx_BaseForm baseForm in m_instances)
            {
                baseForm.RemoveEventHandlers();
            }
        }

        /// <summary>
        /// Removing handlers that were never attached has no effect, so this can run on any form at
        /// any time. It also resets both guard counters.
        /// </summary>
        protected virtual void RemoveEventHandlers()
        {
            m_addEventHandlersCount = 0;
            OnNotifyRemoveEventHandlers(EventArgs.Empty);
            RemoveDataChangedEvents();

            cancelFilterToolStripMenuItem.Click -= new EventHandler(cancelFilterToolStripMenuItem_Click);
            sortAscendingToolStripMenuItem.Click -= new EventHandler(sortAscendingToolStripMenuItem_Click);
            sortDescendingToolStripMenuItem.Click -= new EventHandler(sortDescendingToolStripMenuItem_Click);
            undoToolStripMenuItem.Click -= new EventHandler(undoToolStripMenuItem_Click);
            redoToolStripMenuItem.Click -= new EventHandler(redoToolStripMenuItem_Click);
            cutToolStripMenuItem.Click -= new EventHandler(cutToolStripMenuItem_Click);
            copyToolStripMenuItem.Click -= new EventHandler(copyToolStripMenuItem_Click);
            pasteToolStripMenuItem.Click -= new EventHandler(pastToolStripMenuItem_Click);
            deleteToolStripMenuItem.Click -= new EventHandler(deleteToolStripMenuItem_Click);
            selectAllToolStripMenuItem.Click -= new EventHandler(selectAllToolStripMenuItem_Click);
            dbControlContextMenu.Opening -= new CancelEventHandler(dbControlContextMenu_Opening);
            findToolStripMenuItem.Click -= new EventHandler(findToolStripMenuItem_Click);
            selectionFilterToolStripMenuItem.Click -= new EventHandler(selectionFilterToolStripMenuItem_Click);

            if (m_filterMenuItem != null)
            {
                m_filterMenuItem.FilterValue.KeyPress -= new KeyPressEventHandler(FilterValue_KeyPress);
            }
        }

        /// <summary>
        /// Subscribers to NotifyAddDataChangedEvents attach their data-changed handlers here. The
        /// counter flags a second attach without RemoveDataChangedEvents in between.
        /// </summary>
        protected virtual void AddDataChangedEvents()
        {
            if (m_addDataChangedEventHandlersCount > 0)
            {
                if (xx_Debug.IsDebuggerAttached)
                {
                    throw new InvalidOperationException("AddDataChangedEvents already called");
                }
                xx_Debug.Fail("AddDataChangedEvents already called", 12400);
            }
            m_addDataChangedEventHandlersCount++;
            OnNotifyAddDataChangedEvents(EventArgs.Empty);
        }

        /// <summary>
        /// Resets the counter and lets subscribers detach. Save and AddNew bracket their work
        /// between this and AddDataChangedEvents.
        /// </summary>
        protected virtual void RemoveDataChangedEvents()
        {
            m_addDataChangedEventHandlersCount = 0;
            OnNotifyRemoveDataChangedEvents(EventArgs.Empty);
        }

        #endregion Events

        #region Notification Events

        /// <summary>
        /// This pair is raised when data-change handling is switched on or off, for example around
        /// Save and AddNew.
        /// </summary>
        public event EventHandler NotifyAddDataChangedEvents;
        public event EventHandler NotifyRemoveDataChangedEvents;

        /// <summary>
        /// Raised when this form attaches or detaches its handlers. That happens on activation, and
        /// for every registered form whenever another form attaches.
        /// </summary>
        public event EventHandler NotifyAddEventHandlers;
        public event EventHandler NotifyRemoveEventHandlers;

        /// <summary>
        /// Raised by Save in this order: NotifyEndEdit on every save run, the other three only when
        /// HasChanges is true.
        /// </summary>
        public event EventHandler NotifyEndEdit;
        public event EventHandler NotifySaveDataSources;
        public event EventHandler NotifyBeforeAcceptChanges;
        public event EventHandler NotifyAfterAcceptChanges;

        /// <summary>
        /// Raised at the start of OnActivated and OnDeactivate.
        /// </summary>
        public event EventHandler NotifyActivated;
        public event EventHandler NotifyDeActivated;

        /// <summary>
        /// NotifyClosing receives the CancelEventArgs of OnClosing, so handlers can cancel the
        /// close; NotifyLoading is raised first in OnLoad.
        /// </summary>
        public event EventHandler NotifyClosing;
        public event EventHandler NotifyLoading;

        /// <summary>
        /// Each OnNotify method raises its event only when at least one handler is attached.
        /// </summary>
        protected virtual void OnNotifyAddDataChangedEvents(EventArgs e)
        {
            if (NotifyAddDataChangedEvents != null)
            {
                NotifyAddDataChangedEvents(this, e);
            }
        }

        protected virtual void OnNotifyRemoveDataChangedEvents(EventArgs e)
        {
            if (NotifyRemoveDataChangedEvents != null)
            {
                NotifyRemoveDataChangedEvents(this, e);
            }
        }

        protected virtual void OnNotifyAddEventHandlers(EventArgs e)
        {
            if (NotifyAddEventHandlers != null)
            {
                NotifyAddEventHandlers(this, e);
            }
        }

        protected virtual void OnNotifyRemoveEventHandlers(EventArgs e)
        {
            if (NotifyRemoveEventHandlers != null)
            {
                NotifyRemoveEventHandlers(this, e);
            }
        }

        protected virtual void OnNotifyEndEdit(EventArgs e)
        {
            if (NotifyEndEdit != null)
            {
                NotifyEndEdit(this, e);
            }
        }

        protected virtual void OnNotifySaveDataSources(EventArgs e)
        {
            if (NotifySaveDataSources != null)
            {
                NotifySaveDataSources(this, e);
            }
        }

        protected virtual void OnNotifyBeforeAcceptChanges(EventArgs e)
        {
            if (NotifyBeforeAcceptChanges != null)
            {
                NotifyBeforeAcceptChanges(this, e);
            }
        }

        protected virtual void OnNotifyAfterAcceptChanges(EventArgs e)
        {
            if (NotifyAfterAcceptChanges != null)
            {
                NotifyAfterAcceptChanges(this, e);
            }
        }

        protected virtual void OnNotifyActivated(EventArgs e)
        {
            if (NotifyActivated != null)
            {
                NotifyActivated(this, e);
            }
        }

        protected virtual void OnNotifyDeActivated(EventArgs e)
        {
            if (NotifyDeActivated != null)
            {
                NotifyDeActivated(this, e);
            }
        }

        protected virtual void OnNotifyClosing(EventArgs e)
        {
            if (NotifyClosing != null)
            {
                NotifyClosing(this, e);
            }
        }

        protected virtual void OnNotifyLoading(EventArgs e)
        {
            if (NotifyLoading != null)
            {
                NotifyLoading(this, e);
            }
        }

        /// <summary>
        /// Shows the subclass toolstrip and refreshes the status bar filter indicator.
        /// </summary>
        protected virtual void ShowFormSettings()
        {
            OnToolStripVisibilityChanged(true);
            UpdateToolStripFilterItem();
        }

        /// <summary>
        /// Enables the main menu's filter indicator while a filter is active. When an MDI parent
        /// exists, it requires an active binding source.
        /// </summary>
        private void UpdateToolStripFilterItem()
        {
            if (MdiParent != null)
            {
                if (ActiveBindingSource.Filter == null)
                {
                    MdiParent.StatusStripFilterItem.Enabled = false;
                }
                else
                {
                    MdiParent.StatusStripFilterItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets Checked through reflection so the same code serves menu items and toolbar buttons.
        /// Both items are cleared first, and one is checked only when the control equals the one
        /// m_sortInfo last sorted, according to Asc or Desc.
        /// </summary>
        private void ToolStripSortItemsChangeChecked(Control control, System.Type typeOfObjects, object itemAsc, object itemDesc)
        {
            PropertyInfo info = typeOfObjects.GetProperty("Checked");

            info.SetValue(itemAsc, false, null);
            info.SetValue(itemDesc, false, null);

            if (m_sortInfo != null && m_sortInfo.Control != null && control.Equals(m_sortInfo.Control))
            {
                switch (m_sortInfo.Sort)
                {
                    case Sort.Asc:
                        info.SetValue(itemAsc, true, null);
                        break;

                    case Sort.Desc:
                        info.SetValue(itemDesc, true, null);
                        break;
                }
            }
        }

        public void Find(xx_BaseForm baseForm, Control sourceControl)
        {
            xx_FindDialog.ShowDialog(baseForm, sourceControl);
        }

        /// <summary>
        /// Moves to the first row whose property equals value; a -1 result from BindingSource.Find
        /// leaves the position unchanged.
        /// </summary>
        public void Find(string field, object value)
        {
            int position = this.bindingSource.Find(field, value);

            if (position != -1)
            {
                this.bindingSource.Position = position;
            }
        }

        /// <summary>
        /// Builds a clause of the form Field = 'value' from the control's binding field, appends it
        /// to any existing filter with AND, and marks the control with the filter icon. Only exact
        /// TextBox, MaskedTextBox, DateTimePicker and CheckBox types with a matching binding are
        /// handled.
        /// </summary>
        public void SetFilter(Control sourceControl, object value)
        {
            System.Type controlType = sourceControl.GetType();

            if (controlType == typeof(TextBox) || controlType == typeof(MaskedTextBox))
            {
                TextBoxBase control = (TextBoxBase)sourceControl;
                Binding binding = control.DataBindings["Text"];

                if (binding != null)
                {
                    // Single quotes are doubled for the filter expression. For example, field Name
                    // with value it's gives Name = 'it''s', and with an existing filter City = 'X'
                    // the result is City = 'X' AND Name = 'it''s'.
                    string filter = binding.BindingMemberInfo.BindingField +
                                    " = '" + value.ToString().Replace("'", "''") + "'";

                    if (this.ActiveBindingSource.Filter == null)
                    {
                        this.ActiveBindingSource.Filter = filter;
                    }
                    else
                    {
                        this.ActiveBindingSource.Filter += " AND " + filter;
                    }
                    this.m_filterErrorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
                    this.m_filterErrorProvider.SetError(control, string.Format(xx_Translate.FilteredOn, value));
                }
            }
            else
            {
                if (controlType == typeof(DateTimePicker))
                {
                    DateTimePicker control = (DateTimePicker)sourceControl;
                    Binding binding = control.DataBindings["Text"];

                    if (binding != null)
                    {
                        // Uses value.ToString() of whatever is passed, so the date text in the
                        // clause depends on what the caller supplies.
                        string filter = binding.BindingMemberInfo.BindingField +
                                        " = '" + value.ToString().Replace("'", "''") + "'";

                        if (this.ActiveBindingSource.Filter == null)
                        {
                            this.ActiveBindingSource.Filter = filter;
                        }
                        else
                        {
                            this.ActiveBindingSource.Filter += " AND " + filter;
                        }
                        this.m_filterErrorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
                        this.m_filterErrorProvider.SetError(control, string.Format(xx_Translate.FilteredOn, value));
                    }
                }
                else
                {
                    if (controlType == typeof(CheckBox))
                    {
                        CheckBox control = (CheckBox)sourceControl;
                        Binding binding = control.DataBindings["Checked"];

                        if (binding != null)
                        {
                            // value must be a string or null for the casts below. "0" or "false"
                            // and "1" or "true" (case-insensitive) choose the state; anything
                            // else, null included, falls back to the box's current Checked.
                            // Example: "TRUE" yields IsActive = 'True'.
                            bool val = control.Checked;

                            if ((string)value == "0" ||
                                string.Compare((string)value, "False", true) == 0)
                            {
                                val = false;
                            }
                            else
                            {
                                if ((string)value == "1" ||
                                    string.Compare((string)value, "True", true) == 0)
                                {
                                    val = true;
                                }
                            }
                            // bool.ToString gives True or False, which ends up quoted in the
                            // clause.
                            string filter = binding.BindingMemberInfo.BindingField +
                                            " = '" + val.ToString() + "'";

                            if (this.ActiveBindingSource.Filter == null)
                            {
                                this.ActiveBindingSource.Filter = filter;
                            }
                            else
                            {
                                this.ActiveBindingSource.Filter += " AND " + filter;
                            }
                            this.m_filterErrorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
                            this.m_filterErrorProvider.SetError(control, string.Format(xx_Translate.FilteredOn, value));
                        }
                    }
                }
            }
            // Runs even when no clause was added.
            UpdateToolStripFilterItem();
        }

        /// <summary>
        /// Shows a warning icon on an exact TextBox (aligned middle right), DataGridView or Label;
        /// other controls are ignored. An empty warning clears the icon, as with
        /// ErrorProvider.SetError.
        /// </summary>
        public void SetWarning(Control sourceControl, string warning)
        {
            System.Type controlType = sourceControl.GetType();

            if (controlType == typeof(TextBox))
            {
                this.waringIconProvider.SetIconAlignment(sourceControl, ErrorIconAlignment.MiddleRight);
                this.waringIconProvider.SetError(sourceControl, warning);
            }
            else
            {
                if (controlType == typeof(DataGridView) || controlType == typeof(Label))
                {
                    this.waringIconProvider.SetError(sourceControl, warning);
                }
            }
        }

        /// <summary>
        /// Removes every clause at once, not just the last one added, and clears all filter icons.
        /// Assumes ActiveBindingSource is set.
        /// </summary>
        public void CancelFilter()
        {
            this.ActiveBindingSource.Filter = null;
            m_filterErrorProvider.Clear();
            UpdateToolStripFilterItem();
        }

        public static xx_BaseForm GetParentBaseForm(Control control)
        {
            return GetTopParent<xx_BaseForm>(control);
        }

        /// <summary>
        /// Climbs parents until it finds a T whose parent is null or the MDI client area. A T
        /// nested inside another control keeps climbing, so the top-level T is returned, or null
        /// when none exists.
        /// </summary>
        public static T GetTopParent<T>(Control control) where T: Control
        {
            T returnControl = null;

            if (control != null)
            {
                if (control is T && (control.Parent == null || control.Parent is MdiClient))
                {
                    returnControl = control as T;
                }
                else
                {
                    returnControl = GetTopParent<T>(control.Parent);
                }
            }
            return returnControl;
        }

        public static DialogResult ShowDeleteMessageBox()
        {
            return ShowDeleteMessageBox(xx_Translate.DeleteCurrentRecord);
        }

        /// <summary>
        /// Null or empty messages fall back to the default text. The No button is the default, so
        /// pressing Enter does not delete.
        /// </summary>
        public static DialogResult ShowDeleteMessageBox(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = xx_Translate.DeleteCurrentRecord;
            }
            return MessageBox.Show(message, xx_GlobalInfo.ActiveInstance.ApplicationName,
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Used by Escape; asks with a title built from the form text.
        /// </summary>
        public virtual DialogResult CancelInput()
        {
            return this.CancelInput(string.Format(xx_Translate.CancelInput_title, this.Text), true);
        }

        /// <summary>
        /// With ask false the result is Yes without a prompt. On Yes without pending new input, a
        /// new unsaved current row is deleted; with pending input, or with no binding source,
        /// CancelNewRowInput discards it. Then the DataSet is rolled back and revalidated. Other
        /// answers change nothing.
        /// </summary>
        public virtual DialogResult CancelInput(string message, bool ask)
        {
            DialogResult dialogResult = DialogResult.None;

            if (ask)
            {
                dialogResult = xx_BaseForm.ShowCancelInputMessageBox(message);
            }
            else
            {
                dialogResult = DialogResult.Yes;
            }

            if (dialogResult == DialogResult.Yes)
            {
                if (m_newlyAddedData == null && bindingSource != null)
                {
                    DataRowView bindedDataRow = bindingSource.Current as DataRowView;

                    // Dont know why the new-row is not alreay there; if you press esc inside the "new row"-removes the new row.
                    if (bindedDataRow != null && bindedDataRow.IsNew)
                    {
                        // The validation result is ignored; the call only reruns validation once
                        // the row is gone.
                        bindedDataRow.Delete();
                        ValidateChildren();
                    }
                }
                else
                {
                    this.CancelNewRowInput();
                }

                // Rollback runs here even after CancelNewRowInput has already rejected changes, so
                // with a DataSet present the form ends in its last accepted state.
                if (DataSource != null)
                {
                    this.RejectChanges();
                    ValidateChildren();
                }
            }
            return dialogResult;
        }

        /// <summary>
        /// Recursively hooks Enter on every descendant control; UnloadOnEnterEvents in OnClosed is
        /// its counterpart.
        /// </summary>
        protected void LoadOnEnterEvents(Control control)
        {
            foreach (Control member in control.Controls)
            {
                member.Enter += new EventHandler(control_Enter);

                this.LoadOnEnterEvents(member);
            }
        }

        protected void UnloadOnEnterEvents(Control control)
        {
            foreach (Control member in control.Controls)
            {
                member.Enter -= new EventHandler(control_Enter);

                this.UnloadOnEnterEvents(member);
            }
        }

        /// <summary>
        /// Entering a control updates the toolbar sort buttons and clipboard buttons for that
        /// control.
        /// </summary>
        private void control_Enter(object sender, EventArgs e)
        {
            this.CheckValidControlForSort(sender);
            CheckClipboardFunctionToolbar();
        }

        /// <summary>
        /// Only MDI children drive the main toolbar buttons.
        /// </summary>
        protected virtual void CheckClipboardFunctionToolbar(bool cutEnabled, bool copyEnabled, bool pasteEnabled)
        {
            if (this.MdiParent != null)
            {
                // Toolstrip
                this.ChangeClipboardFunctionForControl(this.MdiParent.ToolStripCutButton, cutEnabled);
                this.ChangeClipboardFunctionForControl(this.MdiParent.ToolStripCopyButton, copyEnabled);
                this.ChangeClipboardFunctionForControl(this.MdiParent.ToolStripPasteButton, pasteEnabled);
            }
        }

        /// <summary>
        /// Evaluates cut, copy and paste for the innermost focused control.
        /// </summary>
        protected virtual void CheckClipboardFunctionToolbar()
        {
            this.CheckClipboardFunctionToolbar(CanCut(this.ActiveTopControl), CanCopy(this.ActiveTopControl), CanPaste(this.ActiveTopControl));
        }

        /// <summary>
        /// Runs the same checks for the control the context menu was opened on.
        /// </summary>
        protected virtual void CheckClipboardFunctionContextMenu(Control control)
        {
            // Context menü
            this.ChangeClipboardFunctionForControl(cutToolStripMenuItem, CanCut(control));
            this.ChangeClipboardFunctionForControl(copyToolStripMenuItem, CanCopy(control));
            this.ChangeClipboardFunctionForControl(pasteToolStripMenuItem, CanPaste(control));
        }

        /// <summary>
        /// Sets Enabled through reflection so toolbar buttons and menu items share this code; types
        /// without an Enabled property are skipped.
        /// </summary>
        protected virtual void ChangeClipboardFunctionForControl(System.Type typeControl, object control, bool enabled)
        {
            PropertyInfo info = typeControl.GetProperty("Enabled");

            if (info != null)
            {
                info.SetValue(control, enabled, null);
            }
        }

        protected virtual void ChangeClipboardFunctionForControl(object control, bool enabled)
        {
            System.Type typeControl = control.GetType();

            ChangeClipboardFunctionForControl(typeControl, control, enabled);
        }

        /// <summary>
        /// Sorting is offered only for exact TextBox, MaskedTextBox and DateTimePicker types.
        /// </summary>
        protected virtual void CheckValidControlForSort(object sender)
        {
            System.Type typeControl = sender.GetType();

            if (typeControl == typeof(TextBox) ||
                typeControl == typeof(MaskedTextBox) ||
                typeControl == typeof(DateTimePicker))
            {
                this.OnToolStripSortItemsEnabledChanged(true);
            }
            else
            {
                this.OnToolStripSortItemsEnabledChanged(false);
            }
        }

        /// <summary>
        /// Needs an MDI parent with both sort buttons and a focused control. It then checks the
        /// button that matches the current sort for that control.
        /// </summary>
        protected virtual void OnToolStripSortItemsEnabledChanged(bool enabled)
        {
            if (this.MdiParent != null && this.ActiveTopControl != null &&
                this.MdiParent.ToolStripSortAscButton != null && this.MdiParent.ToolStripSortDescButton != null)
            {
                this.MdiParent.ToolStripSortAscButton.Enabled = enabled;
                this.MdiParent.ToolStripSortDescButton.Enabled = enabled;
                this.ToolStripSortItemsChangeChecked(this.ActiveTopControl, typeof(ToolStripButton),
                                               this.MdiParent.ToolStripSortAscButton, this.MdiParent.ToolStripSortDescButton);
            }
        }

        /// <summary>
        /// Numbers grow per runtime type: the new number is the last one in the list plus 1, or 1
        /// when none is in use. Example: open A gives 1, open A gives 2, close 1 leaves [2], open A
        /// gives 3; once every A is closed, the next one gets 1 again.
        /// </summary>
        private void InitializeInstanceNumber()
        {
            m_instanceNumber = 1;
            System.Type types = this.GetType();

            if (!m_instanceCounter.ContainsKey(types))
            {
                m_instanceCounter.Add(types, new List<int>());
            }
            List<int> instanceNumbers = m_instanceCounter[this.GetType()];

            if (instanceNumbers.Count > 0)
            {
                m_instanceNumber = instanceNumbers[instanceNumbers.Count - 1];
                m_instanceNumber++;
            }
            instanceNumbers.Add(m_instanceNumber);
        }

        /// <summary>
        /// Removes this form's number from its type's list; called from OnClosed.
        /// </summary>
        private void RemoveInstanceNumber()
        {
            if (m_instanceCounter.ContainsKey(this.GetType()))
            {
                m_instanceCounter[this.GetType()].Remove(m_instanceNumber);
            }
        }

        /// <summary>
        /// Hook for restoring stored settings. It runs in OnLoad outside design mode, before the
        /// Load event.
        /// </summary>
        protected virtual void LoadRegistryValues()
        {
        }

        /// <summary>
        /// Counterpart to LoadRegistryValues, called from OnClosed outside design mode.
        /// </summary>
        protected virtual void SaveRegistryValues()
        {
        }

        /// <summary>
        /// The explicit interface version works on the stored flag only and does not touch the
        /// binding source's AllowNew, so it can differ from the public CanAddNew.
        /// </summary>
        bool xx_IModifiy.CanAddNew
        {
            get
            {
                return this.m_canAddNew;
            }
            set
            {
                this.m_canAddNew = value;
            }
        }
        #endregion Events

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing field for ActiveBindingSource; Find(string, object) and CancelInput use it
        /// directly.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        /// <summary>
        /// Shared context menu for bound controls; the constructor inserts the filter host at
        /// FilterMenuItemIndex.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip dbControlContextMenu;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSort;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectionFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortAscendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortDescendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem sendEmailToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSendMail;
        /// <summary>
        /// Shows the icons set by SetWarning.
        /// </summary>
        private System.Windows.Forms.ErrorProvider waringIconProvider;
        private System.Windows.Forms.ErrorProvider errorIconProvider;

        /// <summary>
        /// Removes the form from m_instances even when OnClosed did not run, so
        /// RemoveAllDataChangedEventHandlers no longer reaches it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_instances.Remove(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the context menu items in display order. KeyPreview is enabled so OnKeyDown
        /// receives keys from child controls, and AutoValidate lets focus leave a control that
        /// fails validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dbControlContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSort = new System.Windows.Forms.ToolStripSeparator();
            this.sortAscendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortDescendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSendMail = new System.Windows.Forms.ToolStripSeparator();
            this.sendEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waringIconProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorIconProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.dbControlContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waringIconProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorIconProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // dbControlContextMenu
            // 
            this.dbControlContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem,
            this.selectionFilterToolStripMenuItem,
            this.cancelFilterToolStripMenuItem,
            this.toolStripSeparatorSort,
            this.sortAscendingToolStripMenuItem,
            this.sortDescendingToolStripMenuItem,
            this.toolStripSeparator3,
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparatorSendMail,
            this.sendEmailToolStripMenuItem});
            this.dbControlContextMenu.Name = "dbControlContextMenu";
            this.dbControlContextMenu.Size = new System.Drawing.Size(164, 320);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Enabled = false;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.ShowShortcutKeys = false;
            this.findToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.findToolStripMenuItem.Text = "Find";
            // 
            // selectionFilterToolStripMenuItem
            // 
            this.selectionFilterToolStripMenuItem.Enabled = false;
            this.selectionFilterToolStripMenuItem.Name = "selectionFilterToolStripMenuItem";
            this.selectionFilterToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.selectionFilterToolStripMenuItem.Text = "Selection Filter";
            // 
            // cancelFilterToolStripMenuItem
            // 
            this.cancelFilterToolStripMenuItem.Enabled = false;
            this.cancelFilterToolStripMenuItem.Name = "cancelFilterToolStripMenuItem";
            this.cancelFilterToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.cancelFilterToolStripMenuItem.Text = "Cancel Filter";
            // 
            // toolStripSeparatorSort
            // 
            this.toolStripSeparatorSort.Name = "toolStripSeparatorSort";
            this.toolStripSeparatorSort.Size = new System.Drawing.Size(160, 6);
            this.toolStripSeparatorSort.Visible = false;
            // 
            // sortAscendingToolStripMenuItem
            // 
            this.sortAscendingToolStripMenuItem.Name = "sortAscendingToolStripMenuItem";
            this.sortAscendingToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sortAscendingToolStripMenuItem.Text = "Sort Ascending";
            this.sortAscendingToolStripMenuItem.Visible = false;
            // 
            // sortDescendingToolStripMenuItem
            // 
            this.sortDescendingToolStripMenuItem.Name = "sortDescendingToolStripMenuItem";
            this.sortDescendingToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sortDescendingToolStripMenuItem.Text = "Sort Descending";
            this.sortDescendingToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(160, 6);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Enabled = false;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Enabled = false;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(160, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            // 
            // toolStripSeparatorSendMail
            // 
            this.toolStripSeparatorSendMail.Name = "toolStripSeparatorSendMail";
            this.toolStripSeparatorSendMail.Size = new System.Drawing.Size(160, 6);
            this.toolStripSeparatorSendMail.Visible = false;
            // 
            // sendEmailToolStripMenuItem
            // 
            this.sendEmailToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.sendEmailToolStripMenuItem.Name = "sendEmailToolStripMenuItem";
            this.sendEmailToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sendEmailToolStripMenuItem.Text = "Send Email";
            this.sendEmailToolStripMenuItem.Visible = false;
            // 
            // waringIconProvider
            // 
            this.waringIconProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.waringIconProvider.ContainerControl = this;
            // 
            // errorIconProvider
            // 
            this.errorIconProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorIconProvider.ContainerControl = this;
            // 
            // xx_BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(674, 481);
            this.KeyPreview = true;
            this.Name = "xx_BaseForm";
            this.Text = "BaseForm";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.dbControlContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waringIconProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorIconProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
