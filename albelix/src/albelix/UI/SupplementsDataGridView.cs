/*
 * Shows a Supplements collection in a virtual-mode grid with quantity, unit, code and name
 * columns, reading and writing cells straight from the collection by row index. A pending
 * Supplement is created when the user starts the new row, and it is appended to the collection
 * once the grid adds that row. Removed rows, including rows deleted with the Delete key after
 * confirmation, are taken out of the collection. Assigning the Supplements property resets the row
 * count, and a null collection leaves the grid empty and read-only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using albelix.Xml;
using melrorio;
using melrorio.Components;
using melrorio.Xml;

namespace albelix.UI {
  public class SupplementsDataGridView : xx_DataGridView {
    #region Constructor
    public SupplementsDataGridView() {
      m_newSupplement = null;
      m_supplements = null;
      InitializeComponent();
      ResetSupplements();
    }

    private void InitializeComponent() {
      if( !DesignMode ) {
        AllowUserToAddRows = true;
        AllowUserToDeleteRows = true;
        AllowUserToResizeRows = false;
        VirtualMode = true;
        BackgroundColor = System.Drawing.SystemColors.Window;
        RowHeadersVisible = false;

        m_columnQuantity = new DataGridViewTextBoxColumn();
        m_columnQuantity.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        m_columnQuantity.HeaderText = xx_Translate.Quantity;

        m_columnQuantityUnit = new DataGridViewTextBoxColumn();
        m_columnQuantityUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        m_columnQuantityUnit.HeaderText = "";
        m_columnQuantityUnit.Width = 30;

        m_columnCode = new DataGridViewTextBoxColumn();
        m_columnCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        m_columnCode.HeaderText = xx_Translate.Code;

        m_columnName = new DataGridViewTextBoxColumn();
        m_columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        m_columnName.HeaderText = xx_Translate.Name;

        Columns.AddRange( new DataGridViewColumn[] { m_columnQuantity, m_columnQuantityUnit, m_columnCode, m_columnName } );
      }
    }
    #endregion

    #region DataGridView
    /// <summary>
    /// Rows past the end of the collection, such as the new row, get no value. A supplement without
    /// a Quantity leaves both quantity cells empty.
    /// </summary>
    protected override void OnCellValueNeeded( DataGridViewCellValueEventArgs e ) {
      base.OnCellValueNeeded( e );

      Supplement supplement = GetSupplement( e.RowIndex );
      if( supplement != null ) {
        if( e.ColumnIndex == m_columnQuantity.Index ) {
          if( supplement.Quantity == null ) {
            e.Value = null;
          } else {
            e.Value = supplement.Quantity.Value;
          }
        } else if( e.ColumnIndex == m_columnQuantityUnit.Index ) {
          if( supplement.Quantity == null ) {
            e.Value = null;
          } else {
            e.Value = supplement.Quantity.Unit;
          }
        } else if( e.ColumnIndex == m_columnCode.Index ) {
          e.Value = supplement.Code;
        } else if( e.ColumnIndex == m_columnName.Index ) {
          e.Value = supplement.Name;
        }
      }
    }

    /// <summary>
    /// Each text value is stored through string.Format, so a cleared cell holding null is written
    /// as an empty string.
    /// </summary>
    protected override void OnCellValuePushed( DataGridViewCellValueEventArgs e ) {
      base.OnCellValuePushed( e );

      Supplement supplement = GetSupplement( e.RowIndex );
      if( supplement != null ) {
        if( e.ColumnIndex == m_columnQuantity.Index ) {
          supplement.Quantity.Value = xx_Convert.ToDouble( string.Format( "{0}", e.Value ), supplement.Quantity.Value );
        } else if( e.ColumnIndex == m_columnQuantityUnit.Index ) {
          supplement.Quantity.Unit = string.Format( "{0}", e.Value );
        } else if( e.ColumnIndex == m_columnCode.Index ) {
          supplement.Code = string.Format( "{0}", e.Value );
        } else if( e.ColumnIndex == m_columnName.Index ) {
          supplement.Name = string.Format( "{0}", e.Value );
        }
      }
    }

    protected override void OnNewRowNeeded( DataGridViewRowEventArgs e ) {
      base.OnNewRowNeeded( e );

      // At most one pending supplement exists at a time, and none while no collection is bound.
      if( m_supplements != null && m_newSupplement == null ) {
        m_newSupplement = new Supplement();
      }
    }

    protected override void OnRowsAdded( DataGridViewRowsAddedEventArgs e ) {
      // Appending before the base call means RowsAdded handlers already find the supplement at its
      // row index. With 3 items, new row 3 maps to the fourth item.
      if( m_supplements != null && m_newSupplement != null ) {
        m_supplements.Add( m_newSupplement );
        m_newSupplement = null;
      }
      base.OnRowsAdded( e );
    }

    protected override void OnRowsRemoved( DataGridViewRowsRemovedEventArgs e ) {
      if( m_supplements != null ) {
        // Supplements are gathered first and removed afterwards, because removing by index inside
        // the loop would shift the remaining items. Deleting rows 1 and 2 one at a time would take
        // the items at 1 and 3.
        List<Supplement> supplements = new List<Supplement>( e.RowCount );
        for( int i = 0; i < e.RowCount; ++i ) {
          Supplement supplement = GetSupplement( e.RowIndex + i );
          if( supplement != null ) {
            supplements.Add( supplement );
          }
        }
        foreach( Supplement supplement in supplements ) {
          m_supplements.Remove( supplement );
        }
      }
      base.OnRowsRemoved( e );
    }

    protected override void OnKeyDown( KeyEventArgs e ) {
      base.OnKeyDown( e );

      if( e.KeyCode == Keys.Delete ) {
        // Selected cells are reduced to distinct rows, skipping the new row, so confirmation is
        // asked once and each row is removed once. Each Rows.Remove reaches OnRowsRemoved, which
        // updates the collection.
        List<DataGridViewRow> listRows = new List<DataGridViewRow>();
        foreach( DataGridViewCell cell in SelectedCells ) {
          if( ( ( cell.RowIndex >= 0 ) && ( cell.RowIndex < RowCount ) ) &&
              ( !Rows[cell.RowIndex].IsNewRow ) &&
              ( !listRows.Contains( Rows[cell.RowIndex] ) ) ) {
            listRows.Add( Rows[cell.RowIndex] );
          }
        }
        int rows = listRows.Count;
        if( ( rows > 0 ) &&
            ( xx_BaseForm.ShowDeleteMessageBox() == DialogResult.Yes ) ) {
          foreach( DataGridViewRow row in listRows ) {
            Rows.Remove( row );
          }
        }
      }
    }
    #endregion

    #region Public properties
    public Supplements Supplements {
      get { return ( m_supplements ); }
      set {
        m_supplements = value;
        ResetSupplements();
      }
    }
    #endregion

    #region Private methods
    private int CountWithNewRow( int count ) {
      // Adds the new-row placeholder: 5 supplements give 6 rows while adding is allowed.
      return  count + ( AllowUserToAddRows ? 1 : 0 );
    }

    private Supplement GetSupplement( int rowIndex ) {
      Supplement supplement = null;

      if( ( m_supplements != null ) &&
          ( rowIndex >= 0 ) && ( rowIndex < m_supplements.Count ) ) {
        supplement = m_supplements[rowIndex];
      }
      return supplement;
    }

    private void ResetSupplements() {
      int count = 0;

      // Any pending new supplement is discarded, because it belonged to the previous collection.
      m_newSupplement = null;
      if( m_supplements != null ) {
        AllowUserToAddRows = true;
        ReadOnly = false;
        count = CountWithNewRow( m_supplements.Count );
      } else {
        AllowUserToAddRows = false;
        ReadOnly = true;
      }
      // When the count is unchanged, Invalidate repaints the grid so cells are queried again from
      // a collection of the same size.
      bool equal = RowCount == count;
      RowCount = count;
      if( equal ) {
        Invalidate();
      }
    }
    #endregion

    #region Private properties
    /// <summary>
    /// Backing list read by row index. When it is null, the grid is read-only and has no rows.
    /// </summary>
    private Supplements m_supplements;
    /// <summary>
    /// The supplement for the new row, held between OnNewRowNeeded and OnRowsAdded and cleared on
    /// reset.
    /// </summary>
    private Supplement m_newSupplement;
    private DataGridViewTextBoxColumn m_columnQuantity;
    private DataGridViewTextBoxColumn m_columnQuantityUnit;
    private DataGridViewTextBoxColumn m_columnCode;
    private DataGridViewTextBoxColumn m_columnName;
    #endregion
  }
}
