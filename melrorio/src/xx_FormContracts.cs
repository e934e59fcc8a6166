using System.Windows.Forms;

namespace melrorio
{
    public interface xx_IClipboardFunctions
    {
        int InstanceNumber { get; }
        xx_IClipboardFunctionsSync ClipboardFunctionsSync { get; set; }
        void SelectAll();
        void Paste();
        void Cut();
        void Copy();
    }

    public interface xx_IClipboardFunctionsSync
    {
    }

    public interface xx_INavigatable
    {
        xx_INavigatableSync NavigatableSync { get; set; }
        bool CanAddNew { get; set; }
        bool CanSave { get; set; }
        bool CanNavigate { get; }
        bool CanDelete { get; set; }
        int CurrentPosition { get; set; }
        int Count { get; }
        void MoveFirst();
        void MovePrevious();
        void MoveNext();
        void MoveLast();
        void Delete();
    }

    public interface xx_INavigatableSync
    {
        void SynchonizeINavigatable(xx_INavigatable navigatable);
    }

    public interface xx_ISearchable
    {
        void Search();
    }

    public enum Sort
    {
        None,
        Asc,
        Desc
    }

    public interface xx_ILocalizable
    {
        void SetResources();
    }

    public interface xx_IModifiy
    {
        bool CanAddNew { get; set; }
    }

    public interface xx_IMainMenu
    {
        BindingNavigator BindingNavigator { get; }
        ToolStripPanel MainToolbar { get; }
        ToolStripItem StatusStripFilterItem { get; }
        ToolStripItem ToolStripCutButton { get; }
        ToolStripItem ToolStripCopyButton { get; }
        ToolStripItem ToolStripPasteButton { get; }
        ToolStripButton ToolStripSortAscButton { get; }
        ToolStripButton ToolStripSortDescButton { get; }
    }

    public interface xx_IPrintable
    {
        bool HasPrint { get; }
        bool HasPrintPreview { get; }
        void Print();
        void PrintFromMenu();
        void PrintPreview();
    }

    public interface xx_IPrintActions
    {
    }

    public enum xx_PrintAction
    {
        Print,
        PrintPreview
    }

    public interface xx_IComboBoxDataSource
    {
        object DataSource { get; }
        string Sort { get; }
        string DisplayMember { get; }
        string ValueMember { get; }
    }

    public enum xx_DataFilterBoxBorderType
    {
        None,
        GroupBox
    }

    public enum DataGridViewLayoutStyles
    {
        DEFAULT,
        WINDOW
    }

    public delegate void FieldChangedEventHandler(object sender, xx_FieldChangedEventArgs e);
    public delegate void RegisterControlEventHandler(object sender, xx_RegisterControlEventArgs e);
    public delegate void SetDataGridViewLayout(DataGridView dataGridView);
}

namespace melrorio.Components
{
    public delegate void xx_ConvertUnitEventHandler(object sender, xx_ConvertUnitEventArgs e);
    public delegate void xx_LookupFilterEventHandler(object sender, xx_LookupFilterEventArgs e);

    public enum xx_LookupControlMode
    {
        Normal,
        MultiSelect
    }

    [System.Flags]
    public enum xx_View
    {
        Top = 1,
        Bottom = 2,
        Front = 4,
        Back = 8,
        Left = 16,
        Right = 32,
        SE = 64,
        SW = 128,
        NE = 256,
        NW = 512
    }
}
