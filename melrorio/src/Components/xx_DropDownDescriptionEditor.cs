/*
 * Shows a borderless pop-up listing the stored descriptions for one number and language id, lets
 * the user edit the description text, and writes the edits back through stored procedures. The
 * constructor builds a DataSet table and a SqlDataAdapter, fills the table, and binds the grid to
 * it through a BindingSource. Apply and losing focus both close with DialogResult.OK, while Cancel
 * closes with DialogResult.Cancel. SaveDataTables writes the table back only for OK, and
 * SaveEndEditBindingSources commits any pending grid edit to the table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Data.SqlClient;
using System.Data;

namespace melrorio.Components
{
    // N = Type of number
    // L = Type of language id
    public class xx_DropDownDescriptionEditor<N, L> : xx_BaseForm
    {
        string m_connectionString;
        SqlDataAdapter m_descriptionsTableAdapter;
        xx_Database m_db;
        SqlCommand m_selectCommand;
        SqlCommand m_updateCommand;

        DataSet m_dsDescriptions;
        BindingSource m_descriptionBindingSource;

        /// <summary>
        /// Keys of the descriptions being edited; SaveDescriptions passes them as parameter values.
        /// </summary>
        N m_number;
        L m_language_id;

        private System.ComponentModel.IContainer components;
        private xx_DescriptionDataGridView descriptionDataGridView;
        private LinkLabel linkLabelApply;
        private LinkLabel linkLabelCancel;
        private FlowLayoutPanel flowLayoutPanel1;

        public xx_DropDownDescriptionEditor(N number, L languageId, string connectionString)
        {
            m_number = number;
            m_language_id = languageId;

            // The controls must exist before SetResources and the grid binding below touch them.
            InitializeComponent();

            m_dsDescriptions = new DataSet();
            m_dsDescriptions.Tables.Add("xx_Descriptions");
            m_db = new xx_Database(connectionString);

            m_descriptionsTableAdapter = new SqlDataAdapter();
		    // Both commands share m_db.Connection, which LoadByNumber and SaveDescriptions open
		    // and close around each use.
		    m_selectCommand = new SqlCommand("[xx_Descriptions.View]", m_db.Connection);
		    m_selectCommand.CommandType = CommandType.StoredProcedure;

		    // 
		    // updateCommand
		    // 
            m_updateCommand = new SqlCommand("[xx_Descriptions_update]", m_db.Connection);
		    m_updateCommand.CommandType = CommandType.StoredProcedure;

		    // 
		    // descriptionsTableAdapter
		    // 
		    m_descriptionsTableAdapter.SelectCommand = m_selectCommand;
		    m_descriptionsTableAdapter.UpdateCommand = m_updateCommand;

            m_connectionString = connectionString;

            if (!DesignMode)
            {
                SetResources();
                // With N and L as type parameters, this call binds to the generic overload, not
                // the Guid one.
                LoadByNumber(number, languageId);
            }

            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.None;
            // OK is the default, so any close that does not go through Cancel counts as apply.
            DialogResult = DialogResult.OK;

            DataSource = m_dsDescriptions;

            m_descriptionBindingSource = new BindingSource();
            m_descriptionBindingSource.DataSource = m_dsDescriptions;
            m_descriptionBindingSource.DataMember = "xx_Descriptions";
            // Binding through the BindingSource lets SaveEndEditBindingSources commit the row
            // being edited; the property names below must match the columns the select procedure
            // returns.
            descriptionDataGridView.DataSource = m_descriptionBindingSource;
            descriptionDataGridView.DescriptionDataPropertyName = "description";
            descriptionDataGridView.LanguageDataPropertyName = "language";
        }

        protected void LoadByNumber(N number, L languageId)
        {
            // Does nothing when the connection cannot be opened; a failure in Fill is reported
            // through xx_Debug.Fail with its own code, and the connection is closed after either
            // outcome.
            if (m_db.OpenConnection() == true)
            {
                try
                {
                    m_descriptionsTableAdapter.SelectCommand = m_selectCommand;
                    m_selectCommand.Parameters.AddWithValue("@number", number);
                    m_selectCommand.Parameters.AddWithValue("@language_id", languageId);

                    // Fill adds rows to xx_Descriptions and creates its columns from the result
                    // set, since the table starts with none.
                    m_descriptionsTableAdapter.Fill(m_dsDescriptions, "xx_Descriptions");
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail("Unable to load descriptions", 11700, ex);
                }

                m_db.CloseConnection();  
            }
        }

        /// <summary>
        /// Same steps as the generic overload, for Guid keys, reporting failures under a different
        /// code.
        /// </summary>
        protected void LoadByNumber(Guid number, Guid languageId)
        {
            if (m_db.OpenConnection() == true)
            {
                try
                {
                    m_descriptionsTableAdapter.SelectCommand = m_selectCommand;
                    m_selectCommand.Parameters.AddWithValue("@number", number);
                    m_selectCommand.Parameters.AddWithValue("@language_id", languageId);

                    m_descriptionsTableAdapter.Fill(m_dsDescriptions, "xx_Descriptions");
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail("Unable to load descriptions", 11701, ex);
                }

                m_db.CloseConnection();
            }
        }

        protected void SaveDescriptions()
        {
            if (m_db.OpenConnection() == true)
            {
                
                try
                {
                    m_descriptionsTableAdapter.UpdateCommand = m_updateCommand;
                    // Update runs UpdateCommand once per changed row. @Description takes the row's
                    // description column as NVarChar of up to 255, and because SourceColumn is
                    // set, the two key parameters are filled from each row's number and languageid
                    // columns.
                    m_updateCommand.Parameters.Add("@Description", SqlDbType.NVarChar, 255, "description");
                    m_updateCommand.Parameters.AddWithValue("@Number", m_number).SourceColumn = "number";
                    m_updateCommand.Parameters.AddWithValue("@LanguageId", m_language_id).SourceColumn = "languageid";

                    // Only changed rows are sent; the grid allows no adding or deleting, and only
                    // an update command is set.
                    m_descriptionsTableAdapter.Update(m_dsDescriptions, "xx_Descriptions");
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail("Unable to save descriptions", 11702, ex);
                }

                m_db.CloseConnection();
            }
        }

        public override void SetResources()
        {
            base.SetResources();

            // Skipped while the link labels are not yet created; the check on linkLabelApply also
            // guards linkLabelCancel.
            if (linkLabelApply != null)
            {
                linkLabelApply.Text = xx_Translate.Apply;
                linkLabelApply.Image = xx_Translate.ImageTick;

                linkLabelCancel.Text = xx_Translate.Cancel;
                linkLabelCancel.Image = xx_Translate.ImageCross;
            }
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Radii 0, 0, 10, 10 give square top corners and 10-pixel rounded bottom corners in
            // the drop-down's default colours; the base background paint is not called.
            xx_DropDrownBase.DrawBackground(e, 0, 0, 10, 10, this.Width, this.Height);
        }

        /// <summary>
        /// Closes the form when it loses focus
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Losing focus counts as apply, so edits are kept rather than discarded.
            DialogResult = DialogResult.OK;
            Close();
        }


        private void linkLabelApply_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();  
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // dont save
            DialogResult = DialogResult.Cancel;
            Close();  
        }

        protected override void SaveEndEditBindingSources()
        {
            base.SaveEndEditBindingSources();
            // Commits a cell still being edited in the grid to the DataTable, so it is included in
            // what is saved.
            m_descriptionBindingSource.EndEdit();
        }

        protected override void SaveDataTables()
        {
            base.SaveDataTables();
            // On Cancel the database is left untouched and the edits stay only in the in-memory
            // table.
            if (DialogResult == DialogResult.OK)
                SaveDescriptions();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's columns come from the grid itself in InitLayout. Cancel is added before Apply
        /// in a right-to-left panel, so Cancel sits at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.descriptionDataGridView = new xx_DescriptionDataGridView();
            this.linkLabelApply = new LinkLabel();
            this.linkLabelCancel = new LinkLabel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionDataGridView)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionDataGridView
            // 
            this.descriptionDataGridView.AllowUserToAddRows = false;
            this.descriptionDataGridView.AllowUserToDeleteRows = false;
            this.descriptionDataGridView.AllowUserToResizeColumns = false;
            this.descriptionDataGridView.AllowUserToResizeRows = false;
            this.descriptionDataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.descriptionDataGridView.AutoGenerateColumns = false;
            this.descriptionDataGridView.BackgroundColor = SystemColors.Window;
            this.descriptionDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.descriptionDataGridView.ConfirmOnDelete = true;
            this.descriptionDataGridView.GridColor = SystemColors.Window;
            this.descriptionDataGridView.Location = new Point(12, 12);
            this.descriptionDataGridView.Name = "descriptionDataGridView";
            this.descriptionDataGridView.ShowContextMenu = false;
            this.descriptionDataGridView.Size = new Size(276, 123);
            this.descriptionDataGridView.TabIndex = 0;
            // 
            // linkLabelApply
            // 
            this.linkLabelApply.AutoSize = true;
            this.linkLabelApply.ImageAlign = ContentAlignment.MiddleLeft;
            this.linkLabelApply.Location = new Point(160, 0);
            this.linkLabelApply.Name = "linkLabelApply";
            this.linkLabelApply.Padding = new Padding(18, 0, 0, 0);
            this.linkLabelApply.Size = new Size(49, 13);
            this.linkLabelApply.TabIndex = 1;
            this.linkLabelApply.TabStop = true;
            this.linkLabelApply.Text = "Appy";
            this.linkLabelApply.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelApply_LinkClicked);
            // 
            // linkLabelCancel
            // 
            this.linkLabelCancel.AutoSize = true;
            this.linkLabelCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.linkLabelCancel.Location = new Point(215, 0);
            this.linkLabelCancel.Name = "linkLabelCancel";
            this.linkLabelCancel.Padding = new Padding(18, 0, 0, 0);
            this.linkLabelCancel.Size = new Size(58, 13);
            this.linkLabelCancel.TabIndex = 1;
            this.linkLabelCancel.TabStop = true;
            this.linkLabelCancel.Text = "Cancel";
            this.linkLabelCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = Color.FromArgb(252, 252, 249);
            this.flowLayoutPanel1.Controls.Add(this.linkLabelCancel);
            this.flowLayoutPanel1.Controls.Add(this.linkLabelApply);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(12, 141);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(276, 20);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // xx_DropDownDescriptionEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 173);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.descriptionDataGridView);
            this.Cursor = Cursors.Default;
            this.Name = "xx_DropDownDescriptionEditor";
            this.Text = "xx_DropDownDescriptionEditor";
            ((System.ComponentModel.ISupportInitialize)(this.descriptionDataGridView)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
