/*
 * Describes one table entry of a larger UI: a name, an optional category, a binding source, a
 * button image, a multi-language column list, an optional control, and a grid view that every
 * constructor creates. The entry's kind comes from a three-value enum. The constructor taking a
 * layout callback always selects Callback, while the others default to Datagrid or take the kind
 * as an argument. A toolbar button is built lazily on first read, from the name and image current
 * at that moment. Three events are fired by internal Raise methods that pass through protected
 * virtual On methods, and the print members do nothing until a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melrorio
{
    public class pelmeRixalTableItem : xx_IPrintable
    {
        /// <summary>
        /// Chosen at construction and stored in m_type; it can still be changed later through the
        /// Type setter.
        /// </summary>
        public enum pelmeRixalTableItemType
        {
            Callback,
            Datagrid,
            Control
        }

        private string m_name;
        private string m_category;

        private System.Drawing.Image m_btnImage;

        private BindingSource m_bindingSource;

        /// <summary>
        /// Only the constructor that takes a layout callback assigns this; every other constructor
        /// leaves it null, and this class itself never invokes it.
        /// </summary>
        private SetDataGridViewLayout m_setDataGridViewLayoutCallBack;

        /// <summary>
        /// 資料表的類型
        /// </summary>
        private pelmeRixalTableItemType m_type;

        /// <summary>
        /// 屬性集
        /// </summary>
        private xx_MultiLanguageColumnList m_multiLanguageColumns = new xx_MultiLanguageColumnList();

        /// <summary>
        /// Created in every constructor, so DataGrid is non-null unless a caller assigns null
        /// through its setter.
        /// </summary>
        private melrorio.Components.xx_DataGridView m_datagridView;

        
        private Control m_control;

        private ToolStripButton m_button;

        /// <summary>
        /// Chains down to the four-argument constructor with a null category and the Datagrid kind.
        /// </summary>
        public pelmeRixalTableItem(string name,
                                    BindingSource dataSource)
            : this(name, dataSource, pelmeRixalTableItemType.Datagrid)
        {
        }

        /// <summary>
        /// Chains with a null binding source, so DataSource stays null until it is set.
        /// </summary>
        public pelmeRixalTableItem(string name, pelmeRixalTableItemType type)
            : this(name, null, type)
        {
        }

        public pelmeRixalTableItem(string name,
                                    BindingSource dataSource,
                                    pelmeRixalTableItemType type)
            : this(name, null, dataSource, type)
        {
        }

        public pelmeRixalTableItem(string name,
                                    string category,
                                    BindingSource dataSource,
                                    pelmeRixalTableItemType type)
        {

            m_type = type;
           
            this.Name = name;
            this.m_category = category;
            this.BtnImage = null;
            this.DataSource = dataSource;
            this.m_setDataGridViewLayoutCallBack = null;
            this.m_datagridView = new melrorio.Components.xx_DataGridView();
            // With AutoGenerateColumns off, the grid shows no columns from the bound data until
            // columns are added to it explicitly.
            this.m_datagridView.AutoGenerateColumns = false;
            this.m_datagridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

        }

        /// <summary>
        /// Always produces a Callback entry with no category; a null column list is skipped instead
        /// of being passed to AddRange.
        /// </summary>
        public pelmeRixalTableItem(string name,
                                    System.Drawing.Image btnImage,
                                    BindingSource datasource,
                                    SetDataGridViewLayout setgridviewlayoutCallBack,
                                    List<xx_MultiLanguageColumn> arr)
        {
            m_type = pelmeRixalTableItemType.Callback;
            this.Name = name;
            this.BtnImage = btnImage;
            this.DataSource = datasource;
            this.m_setDataGridViewLayoutCallBack = setgridviewlayoutCallBack;
            if (arr != null) this.MultiLanguageColumns.AddRange(arr);
            this.m_datagridView = new melrorio.Components.xx_DataGridView();
            this.m_datagridView.AutoGenerateColumns = false;
            this.m_datagridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

        }
        public SetDataGridViewLayout SetDataGridViewLayoutCallBack
        {
            get { return this.m_setDataGridViewLayoutCallBack; }
        }
        public System.Drawing.Image BtnImage
        {
            get { return this.m_btnImage; }
            set { this.m_btnImage = value; }
        }
        public xx_MultiLanguageColumnList MultiLanguageColumns
        {
            get { return this.m_multiLanguageColumns; }
        }
        public BindingSource DataSource
        {
            get { return this.m_bindingSource; }
            set { this.m_bindingSource = value; }
        }

        public ToolStripButton ToolstripButton
        {
            get
            {
                // Built once and then reused, so changes to Name or BtnImage after the first read
                // do not reach the button.
                if (this.m_button == null)
                    this.m_button = this.CreateToolstripButton();
                return this.m_button;
            }
        }
        public string Name
        {
            set { this.m_name = value; }
            get { return this.m_name; }
        }
        public pelmeRixalTableItemType Type
        {
            set { this.m_type = value; }
            get { return this.m_type; }
        }
        public melrorio.Components.xx_DataGridView DataGrid
        {
            set { this.m_datagridView = value; }
            get { return this.m_datagridView; }
        }
        public Control Control
        {
            set { this.m_control = value; }
            get { return this.m_control; }
        }
        /// <summary>
        /// 分類
        /// </summary>
        public string Category
        {
            set { this.m_category = value; }
            get { return this.m_category; }
        }


        /// <summary>
        /// Overridable factory for the cached button; the text is Name and the image is BtnImage,
        /// both left-aligned, taken as they are at the time of the call.
        /// </summary>
        protected virtual ToolStripButton CreateToolstripButton()
        {
            return new ToolStripButton(this.Name)
                       {
                           Image = this.BtnImage,
                           ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                           Alignment = ToolStripItemAlignment.Left,
                           TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                       };
        }

        protected virtual void OnSaveDataTables(EventArgs e)
        {
            // The event field is null when no handler is attached, so it is checked before being
            // invoked.
            if (this.SaveDataTables != null)
                this.SaveDataTables(this, e);
        }

        protected virtual void OnActivated(EventArgs e)
        {
            if (this.Activated != null)
                this.Activated(this, e);
        }

        protected virtual void OnDeactivated(EventArgs e)
        {
            if (this.Deactivated != null)
                this.Deactivated(this, e);
        }

        public event EventHandler SaveDataTables;
        public event EventHandler Activated;
        public event EventHandler Deactivated;

        /// <summary>
        /// These internal entry points let code in the same assembly fire the events, while
        /// subclasses can change what happens by overriding the On methods.
        /// </summary>
        internal void RaiseSaveDataTables()
        {
            this.OnSaveDataTables(EventArgs.Empty);
        }
        internal void RaiseActivated()
        {
            this.OnActivated(EventArgs.Empty);
        }
        internal void RaiseDeactivated()
        {
            this.OnDeactivated(EventArgs.Empty);
        }


        #region IPrintable Members

        /// <summary>
        /// Both flags report false here, so this base entry offers neither printing nor preview
        /// unless a subclass overrides them.
        /// </summary>
        public virtual bool HasPrint
        {
            get { return false; }
        }

        public virtual bool HasPrintPreview
        {
            get { return false; }
        }

        /// <summary>
        /// The three print actions are empty, so calling them on a base entry has no effect.
        /// </summary>
        public virtual void Print()
        {

        }

        public virtual void PrintFromMenu()
        {

        }

        public virtual void PrintPreview()
        {

        }
        #endregion
    }
}
