/*
 * Holds the settings for one export of a DataGridView and carries it out. ExportToFile copies the
 * grid into a new DataTable through LoadData, then writes that table as delimited text when the
 * file type is Csv. LoadData builds columns from the grid's own columns, from the properties of
 * the rows' bound objects, or from both, as the ColumnSources flags choose, and adds one DataRow
 * per grid row. Column names come from GetNameFromColumn, which picks header text or name by a
 * static flag that every instance shares. The settings are plain properties, so FileName and
 * Delimiter must be set before ExportToFile runs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace melrorio
{
    public class xx_ExportInfo
    {
        xx_ExportDataGridViewWizard.FileType m_fileType;
        xx_ExportDataGridViewWizard.ColumnSources m_columnSource;
        string m_fileName;
        DataGridView m_dataGridView;
        bool m_openAfterExport;
        bool m_escapeSpecialCharacters;
        /// <summary>
        /// This flag is static, so setting it through any instance changes column naming for every
        /// export and for the static GetNameFromColumn and LoadData.
        /// </summary>
        static bool m_displayColumnHeaderTexts;
        /// <summary>
        /// The constructor gives this no default, so it stays null until Delimiter is set.
        /// </summary>
        string m_delimiter;

        /// <summary>
        /// The defaults are: open the file after export, write CSV, and take data-source columns.
        /// Escaping stays off and the delimiter stays null.
        /// </summary>
        public xx_ExportInfo()
        {
            m_openAfterExport = true;
            m_fileType = xx_ExportDataGridViewWizard.FileType.Csv;
            m_columnSource = xx_ExportDataGridViewWizard.ColumnSources.DataSourceColumns;
        }

        public xx_ExportDataGridViewWizard.FileType FileType
        {
            get { return m_fileType; }
            set { m_fileType = value; }
        }

        public xx_ExportDataGridViewWizard.ColumnSources ColumnSource
        {
            get { return m_columnSource; }
            set { m_columnSource = value; }
        }

        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public DataGridView DataGridView
        {
            get { return m_dataGridView; }
            set { m_dataGridView = value; }
        }

        public bool EscapeSpecialCharacters
        {
            get { return m_escapeSpecialCharacters; }
            set { m_escapeSpecialCharacters = value; }
        }

        public static bool DisplayColumnHeaderTexts
        {
            get { return m_displayColumnHeaderTexts; }
            set { m_displayColumnHeaderTexts = value; }
        }

        public string Delimiter
        {
            get { return m_delimiter; }
            set { m_delimiter = value; }
        }

        public bool OpenAfterExport
        {
            get { return m_openAfterExport; }
            set { m_openAfterExport = value; }
        }


        /// <summary>
        /// Builds the DataTable column name for a grid column. With DisplayColumnHeaderTexts set,
        /// the header text is used as it stands. Otherwise the name gets a "col_" prefix, so a
        /// column named Price becomes "col_Price".
        /// </summary>
        public static string GetNameFromColumn(DataGridViewColumn column)
        {
            string strRet = "";

            if (DisplayColumnHeaderTexts)
            {
                if (!string.IsNullOrEmpty(column.HeaderText))
                {
                    strRet = column.HeaderText;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(column.Name))
                { 
                    strRet = string.Format("{0}_{1}",
                        "col",
                        column.Name);
                }
            }

            // This is the fallback when the chosen text is empty. A column at index 3 with no
            // usable header or name becomes "col_3".
            if (string.IsNullOrEmpty(strRet))
            {
                strRet = string.Format("{0}_{1}",
                    "col",
                    column.Index.ToString());
            }

            return strRet;
        }

        /// <summary>
        /// Fills the caller's table in two passes over the same grid. It first adds the columns and
        /// then adds one row for each grid row that isn't the new-row placeholder. It does nothing
        /// when the grid is null.
        /// </summary>
        public static void LoadData(DataTable dataTabe,
            DataGridView dataGridView,
            xx_ExportDataGridViewWizard.ColumnSources columnSources)
        {
            if (dataGridView != null)
            {
                PropertyDescriptorCollection props = null;

                // ------------------------------------------------------------
                // Columns
                // ------------------------------------------------------------
                //
                // Gridview columns
                //
                if ((columnSources & xx_ExportDataGridViewWizard.ColumnSources.VisibleGridColumns) == 0)
                {
                    // This block runs only when the VisibleGridColumns bit is clear in
                    // columnSources. Grid columns that map to the same name share one string
                    // column, so in each row the value of the later grid column is the one kept.
                    foreach (DataGridViewColumn item in dataGridView.Columns)
                    {
                        string strName = GetNameFromColumn(item);

                        if (!dataTabe.Columns.Contains(strName))
                        {
                            dataTabe.Columns.Add(strName, typeof(string));
                        }
                    }
                }

                //
                // DataSource columns
                //
                if (
                    ((columnSources & xx_ExportDataGridViewWizard.ColumnSources.DataSourceColumns) == xx_ExportDataGridViewWizard.ColumnSources.DataSourceColumns) &&
                    (dataGridView.Rows.Count > 0) &&
                    (dataGridView.Rows[0].DataBoundItem != null)
                    )
                {
                    // The property set is read from the first row's bound object only. Every later
                    // row's bound object is then read with these same descriptors.
                    props = TypeDescriptor.GetProperties(dataGridView.Rows[0].DataBoundItem);
                    foreach (PropertyDescriptor prop in props)
                    {
                        // Data-source columns get a "ds_" prefix. A Nullable<T> property is stored
                        // as T, because DataColumn does not take Nullable types. Null values are
                        // written as DBNull instead.
                        dataTabe.Columns.Add(string.Format("{0}_{1}",
                            "ds",
                            prop.Name), Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                    }
                }

                // ------------------------------------------------------------
                // Data
                // ------------------------------------------------------------
                foreach (DataGridViewRow gridItemRow in dataGridView.Rows)
                {
                    // Skips the grid's empty new-row placeholder, so it never becomes a data row.
                    if (!gridItemRow.IsNewRow)
                    {
                        DataRow dr = dataTabe.NewRow();

                        //
                        // Gridview columns
                        //
                        if ((columnSources & xx_ExportDataGridViewWizard.ColumnSources.VisibleGridColumns) == 0)
                        {
                            foreach (DataGridViewColumn item in dataGridView.Columns)
                            {
                                string strValue = "";
                                // A null formatted value is stored as an empty string, so every
                                // grid column cell holds a string.
                                if (gridItemRow.Cells[item.Index].FormattedValue != null)
                                {
                                    strValue = gridItemRow.Cells[item.Index].FormattedValue.ToString();
                                }

                                // No puedo deducir el tipo de datos porque las columnas pueden mezclar valores diferentes, del mismo modo, unos tipos de columnas pueden devolver
                                // cadenas vacías pero esto podría ser un problema de verdad. Por otra parte, unas cadenas vacías podrían ser válidas, por ejemplo los check boxes.
                                // Lo mejor es cargar esta información como cadena. Con los datos provinientes del gridview posteriormente se va a escribir csv o xls y ncesitan un tratamiento
                                // como texto.

                                dr[GetNameFromColumn(item)] = strValue;
                            }
                        }

                        //
                        // DataSource columns
                        //
                        if (
                            ((columnSources & xx_ExportDataGridViewWizard.ColumnSources.DataSourceColumns) == xx_ExportDataGridViewWizard.ColumnSources.DataSourceColumns) &&
                            (props != null)
                            )
                        {
                            foreach (PropertyDescriptor prop in props)
                            {
                                // Checking props means this runs only when the data-source columns
                                // were created above. A null property value becomes DBNull.Value.
                                dr[string.Format("{0}_{1}",
                                    "ds",
                                    prop.Name)] = prop.GetValue(gridItemRow.DataBoundItem) ?? DBNull.Value;
                            }
                        }

                        // The row is added only after both column groups are filled.
                        dataTabe.Rows.Add(dr);
                    }
                }
            }
        }


        // ------------------------------------------------------------
        // ExportTo
        // ------------------------------------------------------------
        public void ExportToFile()
        {
            // Without a grid nothing is exported and no message is shown.
            if (DataGridView != null)
            {
                // ------------------------------------------------------------
                // Load data
                // ------------------------------------------------------------
                DataTable dataTable = new DataTable();
                // A new table is built on each call, so running the export again does not add up
                // data from the last run.
                LoadData(dataTable, DataGridView, m_columnSource);

                // ------------------------------------------------------------
                // Export
                // ------------------------------------------------------------
                //
                switch (m_fileType)
                {
                    case xx_ExportDataGridViewWizard.FileType.Csv:
                        ExportToCsv(dataTable);
                        break;

                    default:
                        // Any file type other than Csv only shows this message, and no file is
                        // written.
                        MessageBox.Show(string.Format("Filetype {0} not implemented", m_fileType));
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the whole file as one string and then writes it. The header line and every row
        /// end with a trailing delimiter. Quoting depends on the current culture's decimal and list
        /// separators as well as the delimiter.
        /// </summary>
        public void ExportToCsv(DataTable dataTable)
        {
            string str = "";
            string lineColumn = "";
            string strDelimiter = m_delimiter;

            // To solve the problem of decimal numbers (spanish, etc.)
            //
            CultureInfo ci = CultureInfo.CurrentCulture;
            string decimal_separator = ci.NumberFormat.NumberDecimalSeparator;
            string list_separator = ci.TextInfo.ListSeparator;

            foreach (DataColumn columna in dataTable.Columns)
            {
                // Header names are upper-cased. With columns col_Id and ds_Name and delimiter ";",
                // the header line is "COL_ID;DS_NAME;".
                lineColumn += string.Format("{0}{1}",
                    columna.ColumnName.ToUpper(),
                    strDelimiter);
            }

            str += string.Format("{0}\r\n", lineColumn);

            foreach (DataRow myRow in dataTable.Rows)
            {
                lineColumn = "";
                foreach (DataColumn myColumn in dataTable.Columns)
                {
                    // Formatting through "{0}" turns DBNull into an empty string.
                    string myStrValue = string.Format("{0}", myRow[myColumn]);

                    if (m_escapeSpecialCharacters)
                    {
                        // Only CR-LF pairs and tabs are removed. A lone CR or LF stays in the
                        // value and makes it quoted below.
                        myStrValue = myStrValue.Replace("\r\n", "");
                        myStrValue = myStrValue.Replace("\t", "");
                    }


                    // string.Contains throws on a null argument, so a null Delimiter fails here on
                    // the first value. An empty Delimiter matches every value, so every value gets
                    // quoted.
                    if (myStrValue.Contains(decimal_separator) ||
                        myStrValue.Contains(list_separator) ||
                        myStrValue.Contains(strDelimiter) ||
                        myStrValue.Contains("\"") ||
                        myStrValue.Contains("\r") ||
                        myStrValue.Contains("\n"))
                    {
                        // Inner quotes are doubled and the value is wrapped in quotes. With "," as
                        // the decimal separator, 3,5 becomes "3,5", and a"b becomes "a""b".
                        myStrValue =  string.Format("\"{0}\"", myStrValue.Replace("\"", "\"\""));
                    }
                    lineColumn += string.Format("{0}{1}", myStrValue, strDelimiter);
                }
                str += string.Format("{0}\r\n", lineColumn);
            }

            try
            {
                // Encoding.Unicode writes the file as UTF-16 little-endian with a byte-order mark.
                File.WriteAllText(m_fileName, str, Encoding.Unicode);

                if (m_openAfterExport)
                {
                    // The file is opened only when the write above succeeded, because both steps
                    // share this try block.
                    Process.Start(m_fileName);
                }
            }
            catch (Exception e)
            {
                // Failures from the write or from opening the file go to this shared error dialog
                // instead of reaching the caller.
                xx_BaseForm.ShowGeneralErrorMessagebox(e);
            }
        }
    }
}
