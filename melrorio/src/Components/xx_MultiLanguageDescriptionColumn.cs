/*
 * Defines a grid text-and-icon column whose icon opens a floating editor for a multi-language
 * description, with ready-made variants keyed by long and by Guid. Clicking the icon looks up a
 * description number and a language id for the clicked row. Each comes from the property name set
 * on the column or, when that is empty, from fixed fallback names tried in turn. When both are
 * found and an active main menu supplies configuration, an editor form opens below the cell with
 * that number, that language and the connection string. Fallback lookup depends on
 * PropertyNameExists, which inspects the first item of a list data source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;



namespace melrorio.Components
{
    /// <summary>
    /// Variant that uses Guid for both the description number and the language id.
    /// </summary>
    public class xx_MultiLanguageDescriptionColumnGuid : xx_MultiLanguageDescriptionColumn<Guid, Guid>
    {
        public xx_MultiLanguageDescriptionColumnGuid()
            : base()
        {


        }
    }



    /// <summary>
    /// Variant that uses long for both the description number and the language id.
    /// </summary>
    public class xx_MultiLanguageDescriptionColumn : xx_MultiLanguageDescriptionColumn<long, long>
    {


        public xx_MultiLanguageDescriptionColumn()
            : base()
        {

        }

    }







    public partial class xx_MultiLanguageDescriptionColumn<N, L> : xx_DataGridViewTextAndIconColumn
        where N : struct
        where L : struct
    {

        /// <summary>
        /// Both names start empty, and an empty name makes the matching getter fall back to guessed
        /// property names.
        /// </summary>
        private string m_descriptionNumberPropertyName;
        private string m_languagePropertyName;



        /// <summary>
        /// initialize instance in normal way. Do not change properties with default behavior
        /// </summary>
        public xx_MultiLanguageDescriptionColumn()
        {
            m_descriptionNumberPropertyName = "";
            m_languagePropertyName = "";

            this.HighLightIcon = xx_Translate.ImageFontAdd;
            this.Icon = xx_Translate.ImageFontAddLight;

            // Adds 20 pixels of right padding to the default style of every cell.
            this.DefaultCellStyle.Padding = new Padding(0, 0, 20, 0);
        }

        public override object Clone()
        {
            // The base clone is cast back to this type, and both property names are copied onto it
            // so the copy resolves the same bound properties.
            xx_MultiLanguageDescriptionColumn<N, L> column = (xx_MultiLanguageDescriptionColumn<N, L>)base.Clone();
            column.m_descriptionNumberPropertyName = m_descriptionNumberPropertyName;
            column.m_languagePropertyName = m_languagePropertyName;
            return column;
        }

        /// <summary>
        /// Property that holds the name of the field that has the description number. If not
        /// defined when we need the value it will have the name of the current colum and suffix
        /// _number and if this not exist it will have suffix _nummer
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string DescriptionNumberPropertyName
        {
            get { return m_descriptionNumberPropertyName; }

            set { m_descriptionNumberPropertyName = value; }
        }


        /// <summary>
        /// Property that holds the name of the field that has the language in action. If not
        /// defined when we need the value it will search for field named language_id or languageid
        /// or taal_id or taalid in this order
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string LanguagePropertyName
        {
            get { return m_languagePropertyName; }

            set { m_languagePropertyName = value; }
        }


        /// <summary>
        /// Shows the editor for the values
        /// </summary>
        /// <param name="e"></param>
        private void ShowEditor(DataGridViewCellMouseEventArgs e)
        {
            // The cell's display rectangle, not cut to the visible area, is taken first; it later
            // sets the editor's position and minimum width.
            xx_GeRectangle bounds = new xx_GeRectangle(this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));

            // Without an active main menu and its configuration values nothing happens, because
            // the editor needs their connection string.
            if (xx_MainMenu.ActiveInstance != null && xx_MainMenu.ActiveInstance.ConfigurationValues != null)
            {
                N? descriptionNumber = this.GetDescriptionNumber(e.ColumnIndex, e.RowIndex);
                L? language_id = this.GetLanguageId(e.ColumnIndex, e.RowIndex);
                // Both values must be found; if either lookup returns null the click is ignored.
                if (descriptionNumber.HasValue && language_id.HasValue)
                {


                    xx_DropDownDescriptionEditor<N, L> ctrl = new xx_DropDownDescriptionEditor<N, L>(descriptionNumber.Value, language_id.Value, xx_MainMenu.ActiveInstance.ConfigurationValues.ConnectionString);

                    ctrl.FormBorderStyle = FormBorderStyle.None;
                    ctrl.StartPosition = FormStartPosition.Manual;

                    ctrl.ShowInTaskbar = false;




                    // The editor is placed at the cell's screen position, moved down by the cell's
                    // height, so it opens directly under the cell.
                    Point pos = this.DataGridView.PointToScreen(bounds.Point.ToPoint());
                    pos.Y = pos.Y + (int)bounds.Height;
                    ctrl.Location = pos;



                    // Any edit in progress on the grid is cancelled before the editor appears.
                    this.DataGridView.CancelEdit();
                    // The editor is widened to the cell's width when it is narrower, but is never
                    // made smaller.
                    if (ctrl.Width < bounds.Width)
                    {
                        ctrl.Width = (int)bounds.Width;
                    }

                    // Shown modeless, borderless and outside the taskbar; this method neither
                    // waits for nor reads back the editor's result.
                    ctrl.Show();

                }
            }
        }




        public N? GetDescriptionNumber(int columnIndex, int rowIndex)
        {
            // Returns null when no name is set and neither fallback property exists; a name set
            // explicitly is passed on without checking that it exists.
            N? retValue = null;

            String descriptionNumberColumn = this.DescriptionNumberPropertyName;

            if (String.IsNullOrEmpty(descriptionNumberColumn))
            {
                // Fallback names are built from DataPropertyName: for a column bound to name,
                // name_number is tried first, then name_nummer.
                descriptionNumberColumn = String.Format("{0}_{1}", this.DataPropertyName, "number");
                bool exist = false;
                if (PropertyNameExists(descriptionNumberColumn))
                {
                    exist = true;
                }
                else
                {
                    descriptionNumberColumn = String.Format("{0}_{1}", this.DataPropertyName, "nummer");
                    if (PropertyNameExists(descriptionNumberColumn))
                    {
                        exist = true;
                    }

                }
                if (exist)
                {
                    retValue = GetDescriptionNumberValue(descriptionNumberColumn, rowIndex);


                }

            }
            else
            {
                retValue = GetDescriptionNumberValue(descriptionNumberColumn, rowIndex);

            }

            return retValue;
        }



        public L? GetLanguageId(int columnIndex, int rowIndex)
        {
            // Follows the same pattern as GetDescriptionNumber and returns null when no name is
            // found.
            L? retValue = null;

            String languageIdColumn = this.LanguagePropertyName;

            if (String.IsNullOrEmpty(languageIdColumn))
            {
                // Fallbacks are tried in the order language_id, languageid, taal_id, taalid, and
                // the first one that exists is used.
                languageIdColumn = "language_id";
                bool exist = false;
                if (PropertyNameExists(languageIdColumn))
                {
                    exist = true;
                }
                else
                {
                    languageIdColumn = "languageid";
                    if (PropertyNameExists(languageIdColumn))
                    {
                        exist = true;
                    }
                    else
                    {
                        languageIdColumn = "taal_id";
                        if (PropertyNameExists(languageIdColumn))
                        {
                            exist = true;
                        }
                        else
                        {
                            languageIdColumn = "taalid";
                            if (PropertyNameExists(languageIdColumn))
                            {
                                exist = true;
                            }

                        }

                    }
                }
                if (exist)
                {
                    retValue = GetLanguageValue(languageIdColumn, rowIndex);
                }
            }
            else
            {
                retValue = GetLanguageValue(languageIdColumn, rowIndex);

            }

            return retValue;
        }





        public bool PropertyNameExists(string propertyName)
        {
            bool retValue = false;
            // Only a DataSource that is an IList with at least one item can match; any other
            // source, or an empty list, gives false, so the fallback lookups in the getters then
            // return null.
            if (this.DataGridView != null)
            {
                System.Collections.IList list = this.DataGridView.DataSource as System.Collections.IList;

                if (list != null && list.Count > 0)
                {
                    // Property names come from the first item through TypeDescriptor, so all items
                    // are taken to share its shape; matching ignores case under the invariant
                    // culture, so Name_Number matches name_number.
                    foreach (System.ComponentModel.PropertyDescriptor descriptor in System.ComponentModel.TypeDescriptor.GetProperties(list[0]))
                    {
                        if (string.Equals(descriptor.Name, propertyName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            retValue = true;
                            break;
                        }
                    }
                }
            }
            return retValue;
        }


        protected override void OnIconClicked(DataGridViewCellMouseEventArgs e)
        {
            // The base handling runs before the editor is shown.
            base.OnIconClicked(e);
            ShowEditor(e);
        }



    }
}
