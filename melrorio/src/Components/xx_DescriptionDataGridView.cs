/*
 * Provides a grid with two text columns: a language column sized to its contents and a description
 * column that fills the remaining width. The columns are built in the constructor but are only
 * attached in InitLayout outside design mode, so the designer never shows them or writes them into
 * generated code. Callers bind data by setting the two DataPropertyName properties, which write
 * straight through to the columns.
 */
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Drawing;

namespace melrorio.Components
{
    public class xx_DescriptionDataGridView : xx_DataGridView
    {
        /// <summary>
        /// Created in the constructor and kept for the control's lifetime; LanguageDataPropertyName
        /// reads and writes its DataPropertyName.
        /// </summary>
        DataGridViewTextBoxColumn m_languageColumn;
        DataGridViewTextBoxColumn m_descriptionColumn;

        public xx_DescriptionDataGridView()
        {
            m_languageColumn = new DataGridViewTextBoxColumn();
            // Header text comes from xx_Translate, so it follows the current translation when the
            // grid is built.
            m_languageColumn.HeaderText = xx_Translate.Language;
            m_languageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            m_descriptionColumn = new DataGridViewTextBoxColumn();
            m_descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_descriptionColumn.HeaderText = xx_Translate.Description;

            BackgroundColor = SystemColors.Window;
        }

        protected override void InitLayout()
        {
            base.InitLayout();

            // Initialize the DataGridView.
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;

            // At design time the columns stay detached, keeping them out of the designer's view
            // and its generated code.
            if (!DesignMode)
            {
                this.Columns.Add(m_languageColumn);
                this.Columns.Add(m_descriptionColumn);
            }
        }

        /// <summary>
        /// Hidden from designer serialization, so the binding name is set in code after
        /// construction rather than stored in a form's designer file.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LanguageDataPropertyName
        {
            get
            {
                // Returns null instead of throwing when the column does not exist.
                if (m_languageColumn == null)
                    return null;

                return m_languageColumn.DataPropertyName;
            }
            set
            {
                if (m_languageColumn != null)
                    m_languageColumn.DataPropertyName = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DescriptionDataPropertyName
        {
            get
            {
                if (m_descriptionColumn == null)
                    return null;

                return m_descriptionColumn.DataPropertyName;
            }
            set
            {
                if (m_descriptionColumn != null)
                    m_descriptionColumn.DataPropertyName = value;
            }
        }
    }
}
