/*
 * Builds one row of a settings editor. The base panel shows a value's name and image, an editing
 * control supplied by a subclass, an optional description and bitmap, and buttons to view all
 * values or delete the value. LoadValue stores the value and parses its type-parameter string,
 * which can set read-only mode and add a bitmap. Subclasses later read that same string through
 * ParseOption, so LoadValue has to run before browsing or filtering depends on it. The view-all
 * and delete buttons find the enclosing xx_Editor and call back into it. The file variant adds a
 * browse button that turns a picked path into one relative to the INI file's folder or one of its
 * ancestors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace melrorio.Settings.Forms
{
    internal class xx_EditorSettings
    {
        /// <summary>
        /// Section name under which these editor settings are grouped.
        /// </summary>
        public const string SECTION = "xx_Settings/Editor";

        public xx_EditorSettings()
        {
            // The default sort key is the simple name of the xx_IniDataSource type.
            Sort = typeof(xx_IniDataSource).Name;
        }

        public string Sort { get; set; }
    }

    /// <summary>
    /// Grid layout: column 0 holds the name, column 1 the child editor and takes all remaining
    /// width, column 2 the view-all button and column 3 the delete button. Row 0 holds the
    /// description across every column, and row 1 holds the controls.
    /// </summary>
    public abstract class xx_EditorValueControl : TableLayoutPanel
    {
        /// <summary>
        /// Stays null until LoadValue runs, so the handlers check it before use.
        /// </summary>
        private xx_Value m_value;
        private Label m_labelName;
        protected Button m_buttonViewAllValues;
        protected Button m_buttonDelete;

        private ToolTip m_tooltip;
        private Label m_labelDescription;
        private PictureBox m_bitmapPictureBox;
        /// <summary>
        /// Raw option string from LoadValue; ParseOption and IsReadOnlyByTypeParameter read options
        /// out of it.
        /// </summary>
        private string m_typeParameters;

        public abstract object CurrentValue { get; }
        public abstract bool ReadOnly { get; set; }


        public xx_EditorValueControl()
        {
            SuspendLayout();
            ColumnCount = 4;
            RowCount = 2;
            xx_WinFormUtil.TableLayoutPanelInitColumnStyles(
                this, SizeType.AutoSize, 100);
            xx_WinFormUtil.TableLayoutPanelInitRowStyles(
                this, SizeType.AutoSize, 100);
            // Column 1 is switched to 100% so the child control stretches, while the other columns
            // keep only the auto size of their contents.
            ColumnStyles[1].SizeType = SizeType.Percent;
            ColumnStyles[1].Width = 100;

            // Description
            m_labelDescription = new Label();
            m_labelDescription.AutoSize = true;
            m_labelDescription.Font = new Font(Font, FontStyle.Italic);
            m_labelDescription.Visible = false;
            // The left margin of 23 indents the description past the name's image;
            // MoveControlIntoFullLine reuses the same indent for a full-width child.
            m_labelDescription.Margin = new Padding(23, 7, 3, 3);
            Controls.Add(m_labelDescription, 0, 0);
            SetColumnSpan(m_labelDescription, this.ColumnCount);

            // Name
            m_labelName = new Label();
            m_labelName.AutoSize = true;
            m_labelName.Dock = DockStyle.Fill;
            m_labelName.TextAlign = m_labelName.ImageAlign = ContentAlignment.MiddleLeft;
            m_labelName.MouseHover += m_labelName_MouseHover;
            Controls.Add(m_labelName, 0, 1);

            // Button ViewAllValues
            m_buttonViewAllValues = new Button();
            m_buttonViewAllValues.TabStop = false;
            m_buttonViewAllValues.Text = "";
            m_buttonViewAllValues.Image = xx_Translate.Images.Zoom16x16;
            // Making the width equal to the height gives square icon buttons.
            m_buttonViewAllValues.Width = m_buttonViewAllValues.Height;
            m_buttonViewAllValues.Padding = new Padding(1);
            m_buttonViewAllValues.Click += m_buttonViewAllValues_Click;

            Controls.Add(m_buttonViewAllValues, 2, 1);

            // Button Delete
            m_buttonDelete = new Button();
            m_buttonDelete.TabStop = false;
            m_buttonDelete.Text = "";
            m_buttonDelete.Image = xx_Translate.Images.Delete16x16;
            m_buttonDelete.Width = m_buttonDelete.Height;
            m_buttonDelete.Padding = new Padding(1);
            m_buttonDelete.Click += m_buttonDelete_Click;
            Controls.Add(m_buttonDelete, 3, 1);
            ResumeLayout(false);
        }

        private void m_labelName_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is created lazily on the first hover and then reused.
            if (m_tooltip == null)
                m_tooltip = new ToolTip();

            if (m_value != null)
                m_tooltip.SetToolTip(m_labelName, m_value.Section.Source.DisplayName);
        }

        public xx_Value ConfigValue
        {
            get
            {
                return m_value;
            }
        }

        protected void AddChildControl(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control cannot be null");

            // The child always goes into the middle, stretching cell of row 1, and the tab order
            // is rebuilt after that.
            Controls.Add(control, 1, 1);
            xx_WinFormUtil.InitTabOrder(this);
        }

        /// <summary>
        /// Lays the panel out on three rows so a large child gets its own full-width line. Every
        /// control in row 1 moves up to row 0, the description moves to row 1 and the child to row
        /// 2, spanning all columns. The description was at row 0, so the loop does not move it.
        /// </summary>
        protected virtual void MoveControlIntoFullLine(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control cannot be null");

            SuspendLayout();

            RowCount = 3;
            xx_WinFormUtil.TableLayoutPanelInitRowStyles(this, SizeType.AutoSize, 100);
            foreach (Control child in this.Controls)
            {
                if (GetRow(child) == 1)
                    SetRow(child, 0);
            }

            // label description
            SetRow(m_labelDescription, 1);
            SetColumnSpan(m_labelDescription, this.ColumnCount);

            // child control
            SetRow(control, 2);
            SetColumn(control, 0);
            SetColumnSpan(control, ColumnCount);

            m_labelDescription.Margin = control.Margin = new Padding(23, 3, 3, 3);
            xx_WinFormUtil.InitTabOrder(this);
            ResumeLayout(true);
        }

        /// <param name="value">Not null</param> 
        public virtual void LoadValue(xx_Value value, string typeParameters)
        {
            // Name, image and data source all come from the value, so null is rejected before any
            // field is touched.
            if (value == null)
                throw new ArgumentNullException("value cannot be null");

            m_labelName.Text = value.Name;
            m_value = value;
            m_labelName.Image = m_value.Section.Source.Image;

            xx_WinFormUtil.PrefixLabelText(m_labelName);
            // Type parameters are applied last, so the value is already stored when the read-only
            // setting or the bitmap is applied.
            LoadTypeParameter(typeParameters);
        }

        private void LoadTypeParameter(string typeParameters)
        {
            m_typeParameters = typeParameters;

            // A null or empty parameter string leaves ReadOnly and the bitmap as they are.
            if (!string.IsNullOrEmpty(m_typeParameters))
            {
                if (IsReadOnlyByTypeParameter())
                    ReadOnly = true;

                string background = xx_ParserHelper.ParseOption(m_typeParameters, "bitmap");
                if (!string.IsNullOrEmpty(background))
                    LoadImage(background);
            }
        }

        internal bool IsReadOnlyByTypeParameter()
        {
            // A missing or unparsable "readonly" option falls back to false.
            return xx_Convert.ToBool(xx_ParserHelper.ParseOption(m_typeParameters, "readonly"), false);
        }

        protected string ParseOption(string option)
        {
            return xx_ParserHelper.ParseOption(m_typeParameters, option);
        }

        /// <summary>
        /// Resolves the path with xx_Path.FindFile, searching subdirectories, and shows the image.
        /// If the file is not found, a red label naming the path takes its place. The picture box
        /// is reused across calls, so once it has a parent it is not added again, while every
        /// failed lookup creates a new label.
        /// </summary>
        private void LoadImage(string bitmapPath)
        {
            Control control = null;

            if (xx_Path.FindFile(ref bitmapPath, SearchOption.AllDirectories))
            {
                if (m_bitmapPictureBox == null)
                    m_bitmapPictureBox = new PictureBox();

                m_bitmapPictureBox.AutoSize = true;
                m_bitmapPictureBox.ImageLocation = bitmapPath;
                // GetPreferredSize with an empty size asks for the picture's natural size, so the
                // box matches the image.
                m_bitmapPictureBox.Size = m_bitmapPictureBox.GetPreferredSize(new Size());
                m_bitmapPictureBox.ErrorImage = xx_Translate.ImageError;

                control = m_bitmapPictureBox;
            }
            else
            {
                control = new Label()
                {
                    AutoSize = true,
                    ForeColor = Color.Red,
                    Text = string.Format(xx_Translate.FileXNotFound, bitmapPath),
                    Padding = new Padding(3)
                };
            }

            if (control.Parent == null)
            {
                // Adds a row for the new control, which is placed in the top-left cell and spans
                // every column like the description.
                RowCount++;
                Controls.Add(control, 0, 0);
                SetColumnSpan(control, ColumnCount);
            }
        }

        public void LoadDescription(string description)
        {
            if (!string.IsNullOrEmpty(description))
                description = description.Replace("§", Environment.NewLine);

            // An empty or null description hides the label instead of leaving a blank line.
            m_labelDescription.Visible = !string.IsNullOrEmpty(description);
            m_labelDescription.Text = description;
        }

        /// <param name="search">search in lower case</param>
        public virtual bool Matches(string search)
        {
            // An empty search matches every control. Otherwise the caller's lower-case text is
            // looked for in the lower-cased name and description, so "port" matches a value named
            // "ServerPort".
            bool result = true;

            if (!string.IsNullOrEmpty(search))
                result = m_labelName.Text.ToLower().Contains(search)
                      || m_labelDescription.Text.ToLower().Contains(search);

            return result;
        }

        private void m_buttonViewAllValues_Click(object sender, EventArgs e)
        {
            xx_Editor editor = xx_WinFormUtil.GetParent<xx_Editor>(this);
            if (editor != null)
                editor.ViewAllValues(m_value);
        }

        private void m_buttonDelete_Click(object sender, EventArgs e)
        {
            if (m_value != null)
            {
                // Values from a read-only source cannot be deleted, so the user is told and
                // nothing changes.
                if (m_value.Section.Source.ReadOnly)
                {
                    MessageBox.Show("This value cannot be deleted because it's stored in a read-only data source."
                                  , xx_GlobalInfo.ActiveInstance.ApplicationName
                                  , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult result = MessageBox.Show(
                    string.Format("Are you sure you want to delete this value at level '{0}'"
                                , m_value.Section.Source.DisplayName)
                  , xx_GlobalInfo.ActiveInstance.ApplicationName
                  , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The section and value names are read before Delete and then passed to the
                    // editor's NotifyDelete.
                    string sectionName = m_value.Section.Name;
                    string name = m_value.Name;
                    m_value.Section.Delete(m_value.Name);

                    xx_Editor editor = xx_WinFormUtil.GetParent<xx_Editor>(this);
                    if (editor != null)
                        editor.NotifyDelete(this, sectionName, name);
                }
            }
        }

        /// <summary>
        /// Sets the height to the preferred height at the width of the enclosing table minus a
        /// vertical scrollbar, so wrapped labels are not cut off. With no such parent, the width
        /// stays 0.
        /// </summary>
        private void CalculateHeight()
        {
            int width = 0; // window width without scrollbar
            TableLayoutPanel parent = xx_WinFormUtil.GetParent<TableLayoutPanel>(this);
            if (parent != null)
                width = parent.Width - SystemInformation.VerticalScrollBarWidth;

            Height = GetPreferredSize(new Size(width, 0)).Height;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // The height is recalculated after every layout pass, so changing a description or
            // moving a child into a full line resizes the row.
            CalculateHeight();
        }
    }

    internal class xx_FileValueControl : xx_TextValueControl
    {
        private Button m_buttonOpenFolder;

        /// <summary>
        /// Changes nothing when the base class has not created m_textBox. Otherwise it turns on
        /// file-system autocomplete and adds the browse button on the text box's row, growing the
        /// column count by one.
        /// </summary>
        public xx_FileValueControl()
        {
            if (m_textBox != null)
            {
                m_textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                m_textBox.AutoCompleteSource = AutoCompleteSource.FileSystem;

                int row = GetRow(m_textBox);
                int cell = GetColumn(m_textBox);

                // Button OpenFolder
                m_buttonOpenFolder = new Button();
                m_buttonOpenFolder.Image = xx_Translate.Images.FolderFind16x16;
                m_buttonOpenFolder.Click += OnBrowseFile;
                m_buttonOpenFolder.Width = 26;
                m_buttonOpenFolder.Size = m_buttonDelete.Size;
                m_buttonOpenFolder.Margin = m_buttonOpenFolder.Margin;
                m_buttonOpenFolder.Padding = m_buttonOpenFolder.Padding;

                ColumnCount += 1;
                Controls.Add(m_buttonOpenFolder, cell++, row);
            }
        }

        /// <summary>
        /// Opens a file dialog for the current value and writes the chosen path back as a relative
        /// path when possible.
        /// </summary>
        private void OnBrowseFile(object sender, EventArgs e)
        {
            string fileName = string.Format("{0}", this.CurrentValue);
            string dir = this.ParseOption("dir");
            bool isDir = false;

            // The "dir" option sets the starting mode.
            if (!string.IsNullOrEmpty(dir))
                isDir = xx_Convert.ToBool(dir, false);

            // A non-empty value overrides that mode: an existing directory, or a name with no
            // extension such as "logs", is treated as a directory, while "a.txt" is treated as a
            // file.
            if (!string.IsNullOrEmpty(fileName) && Directory.Exists(fileName))
                isDir = true;
            else if (!string.IsNullOrEmpty(fileName))
                isDir = !Path.HasExtension(fileName);


            string rootPath = FindRootPath(fileName, isDir);
            if (string.IsNullOrEmpty(rootPath))
                rootPath = "";


            // Path.Combine with an empty root returns fileName unchanged.
            string fullFileName = Path.Combine(rootPath, fileName);


            OpenFileDialog fo = new OpenFileDialog();
            fo.FileName = fileName;
            if (!string.IsNullOrEmpty(rootPath))
            {
                fo.FileName = Path.GetFileName(fullFileName);
                fo.InitialDirectory = Path.GetDirectoryName(fullFileName);
            }

            if (isDir)
            {
                fo.CheckFileExists = false;
                fo.ValidateNames = false;
                // In directory mode the dialog gets a placeholder name and relaxed checks, so the
                // user can confirm inside a folder without picking a file.
                fo.FileName = "(select directory)";
            }
            else
            {
                InitializeExtensionFilters(fo, fullFileName);
            }

            if (fo.ShowDialog() == DialogResult.OK)
            {
                if (isDir)
                    fileName = Path.GetDirectoryName(fo.FileName);
                else
                    fileName = fo.FileName;

                // When the value was empty or rooted before, the root is searched again with the
                // new selection.
                if (string.IsNullOrEmpty(rootPath))
                    rootPath = FindRootPath(fileName, isDir);

                // Removes the root so the stored path is relative. With root C:\app and a pick of
                // C:\app\data\a.txt, the result is "\data\a.txt", and the next step trims it to
                // "data\a.txt".
                if (!string.IsNullOrEmpty(rootPath))
                    fileName = fileName.Replace(rootPath, "");

                if (fileName.StartsWith(Path.DirectorySeparatorChar.ToString()))
                    fileName = fileName.Substring(1);

                m_textBox.Text = fileName;
            }
        }

        /// <summary>
        /// Builds the dialog filter from the comma-style "ext" option, which ParseArray splits, or,
        /// if that option is absent, from the current file's extension. A pattern that ends with
        /// the current extension moves to the front so it is preselected. A trailing entry for all
        /// files is always added.
        /// </summary>
        private void InitializeExtensionFilters(OpenFileDialog fo, string fullFileName)
        {
            string ext = this.ParseOption("ext");
            if (string.IsNullOrEmpty(ext))
                ext = "*" + Path.GetExtension(fullFileName);

            List<string> filter = new List<string>();

            if (!string.IsNullOrEmpty(ext))
            {
                string extension = Path.GetExtension(fullFileName);
                string[] exts = xx_ParserHelper.ParseArray<string>(ext);

                bool found = false;
                foreach (string ex in exts)
                {
                    string f = CreateFilter(ex);
                    ext = ex.Trim();

                    if (ex.EndsWith(extension, StringComparison.InvariantCulture))
                    {
                        found = true;
                        // Inserting at 0 makes the matching pattern the dialog's default filter.
                        filter.Insert(0, f);
                    }
                    else
                    {
                        filter.Add(f);
                    }
                }

                if (!found)
                {
                    string f = CreateFilter(extension);
                    filter.Insert(0, f);
                }
            }

            filter.Add(string.Format("{0} (*.*)|*.*", xx_Translate.AllFiles));

            // Each filter entry is already a "label|pattern" pair, so joining with "|" gives the
            // alternating string that FileDialog.Filter expects.
            fo.Filter = string.Join("|", filter);
        }

        private static string CreateFilter(string ex)
        {
            // For "*.txt" this gives the label "*.txt-" plus the translated file word and
            // "(*.txt)", followed by the pattern "*.txt".
            return string.Format("{1}-{0} ({1})|{1}", xx_Translate.File, ex);
        }

        /// <summary>
        /// Starts from the folder of the editor's INI file, or from the process's current directory
        /// when no editor encloses the control, and walks up one parent at a time until the
        /// relative name exists there. It returns that folder, or null once the drive root is
        /// passed. For an empty or rooted name it returns the starting folder unchanged.
        /// </summary>
        private string FindRootPath(string fileName, bool isDirectory)
        {
            string rootPath = fileName;

            xx_Editor editor = xx_WinFormUtil.GetParent<xx_Editor>(this);
            string currentPath = Environment.CurrentDirectory;
            if (editor != null)
                currentPath = Path.GetDirectoryName(editor.GetIniFileName());

            if (!string.IsNullOrEmpty(fileName) && !Path.IsPathRooted(fileName))
            {
                rootPath = fileName;
                // Each pass tests a file with a top-level FindFile, or a directory with
                // Directory.Exists, depending on isDirectory; the loop stops at the first hit.
                while (!string.IsNullOrEmpty(currentPath)
                    && !(!isDirectory && xx_Path.FindFile(currentPath, ref rootPath, SearchOption.TopDirectoryOnly))
                    && !(isDirectory && Directory.Exists(Path.Combine(currentPath, rootPath))))
                {
                    currentPath = Path.GetDirectoryName(currentPath);
                }
            }

            return currentPath;
        }

        /// <summary>
        /// When the text box gets its own line, it spans all columns except the last, and the
        /// browse button sits in the last column beside it. In row 0, the delete button moves to
        /// the last column and view-all to the one before it.
        /// </summary>
        protected override void MoveControlIntoFullLine(Control control)
        {
            base.MoveControlIntoFullLine(control);

            if (object.Equals(control, m_textBox))
            {
                SetColumnSpan(m_textBox, ColumnCount - 1);

                SetRow(m_buttonOpenFolder, GetRow(m_textBox));
                SetColumn(m_buttonOpenFolder, ColumnCount - 1);
                SetColumn(m_buttonDelete, ColumnCount - 1);
                SetColumn(m_buttonViewAllValues, ColumnCount - 2);
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // Read-only mode turns off the browse button as well as editing in the text box.
                m_buttonOpenFolder.Enabled = !value;
                m_textBox.ReadOnly = value;
            }
        }

    }
}
