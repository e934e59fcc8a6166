/*
 * A modal Windows Forms dialog for editing a fill brush (solid colour, hatch pattern or bitmap
 * texture) together with a border pen (colour, width, dash style). Most of the state lives in the
 * controls themselves: colour swatch labels hold the colours in their BackColor, and the combo box
 * selections hold width, dash and hatch style. Only the brush kind and the raw image bytes sit in
 * fields. Callers load the dialog through the Brush and Pen properties or FromXml, show it, and
 * read back Brush, Pen or ToXml. Each setter repaints a preview label whose Paint handler reads
 * the same properties, while ChangeFrames shows the group box for the checked radio button and
 * resizes the form.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Security;

#pragma warning disable 108

namespace melrorio.Interop
{
	/// <summary>
	/// Dialog form whose public properties read and write control values directly, so the controls
	/// are the single source of truth for colours and styles.
	/// </summary>
	public class xx_BrushEditDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// One colour picker shared by the four "..." buttons; each handler seeds it with the
		/// current colour before showing it.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Label fillForeColorPreview;
		private System.Windows.Forms.Label fillBackColorPreview;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.OpenFileDialog openBitmapDialog;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ToolTip toolTipFile;
		private System.Windows.Forms.Button fileEllipsesButton;
		private System.Windows.Forms.Button borderColorEllipsesButton;
		private System.Windows.Forms.Button foreColorEllipsesButton;
		private System.Windows.Forms.Button backColorEllipsesButton;
		private System.Windows.Forms.Label solidColorPreview;
		private System.Windows.Forms.Button solidColorEllipsesButton;
		private System.Windows.Forms.RadioButton radioButtonSolid;
		private System.Windows.Forms.RadioButton radioButtonHatch;
		private System.Windows.Forms.RadioButton radioButtonBitmap;
		private System.Windows.Forms.GroupBox groupBoxHatch;
		private System.Windows.Forms.GroupBox groupBoxSolid;
		private System.Windows.Forms.GroupBox groupBoxBitmap;
		private System.Windows.Forms.GroupBox groupBoxGlobal;
		private System.Windows.Forms.ComboBox comboBoxHatch;
		private System.Windows.Forms.ComboBox comboBoxLineWidth;
		/// <summary>
		/// Plain label used only as a drawing surface; its Paint handler renders the current brush
		/// and border, and it also accepts dropped image files.
		/// </summary>
		private System.Windows.Forms.Label brushPreview;
		private System.Windows.Forms.Label borderColorPreview;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Label labelLineType;
		private System.Windows.Forms.ComboBox comboBoxLineType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		/// 
		private	System.ComponentModel.Container components = null;
		// values used for editing the brush

		protected BrushEditType m_editType;
		/// <summary>
		/// The m_old fields are a snapshot taken in the Load handler and written back by
		/// Cancel_Click.
		/// </summary>
		protected HatchStyle m_oldHatchStyle;
		protected BrushEditType m_oldEditType;
		protected Color m_oldHatchForeColor;
		protected Color m_oldHatchBackColor;
		protected Color m_oldBorderColor;
		protected Color m_oldSolidColor;
		protected int m_oldBorderWidth;
		protected DashStyle m_oldBorderDashStyle;
		/// <summary>
		/// Encoded image file bytes, decoded again on every paint and every Brush read; null or
		/// empty means there is no image.
		/// </summary>
		protected byte[] m_bitmap;

		// name of the DashStyle item that is removed from the line type combobox
		protected object m_customDashStyleName;

		/// <summary>
		/// If any setup step throws, the finally block disposes the half-built form, and the
		/// exception still propagates to the caller.
		/// </summary>
		public xx_BrushEditDialog()
		{
			bool success = false;
			try
			{
				// set the edit type
				m_editType = BrushEditType.Solid;
				
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			
				// Fill the linewidth combobox
				int i;
				// Widths 0 to 5 are offered; 0 is drawn as "(Geen)" in the list, and DrawBorder
				// draws no border for it.
				for ( i = 0; i < 6 ; i++ )
				{
					comboBoxLineWidth.Items.Add( i.ToString() );
				}
				// Selecting an item gives the width combo a parsable Text, which the BorderWidth
				// getter converts with Convert.ToInt32.
				comboBoxLineWidth.SelectedIndex = 0;
			
				// fill the DashStyle Combobox
				string[] str = Enum.GetNames( typeof (DashStyle) );
			
				// The name is stored so the matching item can be removed from the list by value.
				m_customDashStyleName = Enum.GetName( typeof (DashStyle), DashStyle.Custom );
				comboBoxLineType.Items.AddRange ( str );
				// remove "Custom" item because it is not supported
				comboBoxLineType.Items.Remove( m_customDashStyleName );
				// getDashStyle maps entries by their text, not their position, so removing an
				// entry cannot shift the mapping to the wrong style.
				comboBoxLineType.SelectedIndex = 0;
				
				// fill the HatchStyle ComboBox
				string[] strHatch = Enum.GetNames( typeof(HatchStyle) );
			
				comboBoxHatch.Items.AddRange( strHatch );
				comboBoxHatch.SelectedIndex = 0;
			
				success = true;
			}
			finally
			{
				if( !success )
				{
					// Disposes through the base class while the constructor is still running,
					// before the exception leaves it.
					base.Dispose( true );
				}
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the tooltip created in InitializeComponent.
				if ( components != null )
				{
					components.Dispose();
				}
			}

			// The base Form disposes the child controls and the window handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.borderColorEllipsesButton = new System.Windows.Forms.Button();
			this.foreColorEllipsesButton = new System.Windows.Forms.Button();
			this.backColorEllipsesButton = new System.Windows.Forms.Button();
			this.borderColorPreview = new System.Windows.Forms.Label();
			this.fillForeColorPreview = new System.Windows.Forms.Label();
			this.fillBackColorPreview = new System.Windows.Forms.Label();
			this.radioButtonSolid = new System.Windows.Forms.RadioButton();
			this.radioButtonHatch = new System.Windows.Forms.RadioButton();
			this.radioButtonBitmap = new System.Windows.Forms.RadioButton();
			this.openBitmapDialog = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxLineWidth = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBoxHatch = new System.Windows.Forms.GroupBox();
			this.comboBoxHatch = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBoxSolid = new System.Windows.Forms.GroupBox();
			this.solidColorPreview = new System.Windows.Forms.Label();
			this.solidColorEllipsesButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxBitmap = new System.Windows.Forms.GroupBox();
			this.fileEllipsesButton = new System.Windows.Forms.Button();
			this.toolTipFile = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxGlobal = new System.Windows.Forms.GroupBox();
			this.labelLineType = new System.Windows.Forms.Label();
			this.comboBoxLineType = new System.Windows.Forms.ComboBox();
			this.brushPreview = new System.Windows.Forms.Label();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBoxHatch.SuspendLayout();
			this.groupBoxSolid.SuspendLayout();
			this.groupBoxBitmap.SuspendLayout();
			this.groupBoxGlobal.SuspendLayout();
			this.SuspendLayout();
			// 
			// borderColorEllipsesButton
			// 
			this.borderColorEllipsesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.borderColorEllipsesButton.Location = new System.Drawing.Point(132, 16);
			this.borderColorEllipsesButton.Name = "borderColorEllipsesButton";
			this.borderColorEllipsesButton.Size = new System.Drawing.Size(23, 21);
			this.borderColorEllipsesButton.TabIndex = 0;
			this.borderColorEllipsesButton.Text = "...";
			this.borderColorEllipsesButton.Click += new EventHandler(this.borderColorEllipsesButton_Click);
			// 
			// foreColorEllipsesButton
			// 
			this.foreColorEllipsesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.foreColorEllipsesButton.Location = new System.Drawing.Point(140, 16);
			this.foreColorEllipsesButton.Name = "foreColorEllipsesButton";
			this.foreColorEllipsesButton.Size = new System.Drawing.Size(23, 21);
			this.foreColorEllipsesButton.TabIndex = 0;
			this.foreColorEllipsesButton.Text = "...";
			this.foreColorEllipsesButton.Click += new EventHandler(this.button2_Click);
			// 
			// backColorEllipsesButton
			// 
			this.backColorEllipsesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backColorEllipsesButton.Location = new System.Drawing.Point(140, 40);
			this.backColorEllipsesButton.Name = "backColorEllipsesButton";
			this.backColorEllipsesButton.Size = new System.Drawing.Size(23, 21);
			this.backColorEllipsesButton.TabIndex = 0;
			this.backColorEllipsesButton.Text = "...";
			this.backColorEllipsesButton.Click += new EventHandler(this.button3_Click);
			// 
			// borderColorPreview
			// 
			this.borderColorPreview.BackColor = System.Drawing.Color.Black;
			this.borderColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.borderColorPreview.Location = new System.Drawing.Point(80, 16);
			this.borderColorPreview.Name = "borderColorPreview";
			this.borderColorPreview.Size = new System.Drawing.Size(46, 20);
			this.borderColorPreview.TabIndex = 1;
			// 
			// fillForeColorPreview
			// 
			this.fillForeColorPreview.BackColor = System.Drawing.Color.Black;
			this.fillForeColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fillForeColorPreview.Location = new System.Drawing.Point(88, 16);
			this.fillForeColorPreview.Name = "fillForeColorPreview";
			this.fillForeColorPreview.Size = new System.Drawing.Size(46, 20);
			this.fillForeColorPreview.TabIndex = 1;
			// 
			// fillBackColorPreview
			// 
			this.fillBackColorPreview.BackColor = System.Drawing.Color.White;
			this.fillBackColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fillBackColorPreview.Location = new System.Drawing.Point(88, 40);
			this.fillBackColorPreview.Name = "fillBackColorPreview";
			this.fillBackColorPreview.Size = new System.Drawing.Size(46, 20);
			this.fillBackColorPreview.TabIndex = 1;
			// 
			// radioButtonSolid
			// 
			this.radioButtonSolid.Checked = true;
			this.radioButtonSolid.Location = new System.Drawing.Point(16, 16);
			this.radioButtonSolid.Name = "radioButtonSolid";
			this.radioButtonSolid.Size = new System.Drawing.Size(104, 24);
			this.radioButtonSolid.TabIndex = 2;
			this.radioButtonSolid.TabStop = true;
			this.radioButtonSolid.Text = "Solid";
			this.radioButtonSolid.CheckedChanged += new EventHandler(this.radioButtonSolid_CheckedChanged);
			// 
			// radioButtonHatch
			// 
			this.radioButtonHatch.Location = new System.Drawing.Point(152, 16);
			this.radioButtonHatch.Name = "radioButtonHatch";
			this.radioButtonHatch.Size = new System.Drawing.Size(104, 24);
			this.radioButtonHatch.TabIndex = 3;
			this.radioButtonHatch.Text = "Patroon";
			this.radioButtonHatch.CheckedChanged += new EventHandler(this.radioButtonHatch_CheckedChanged);
			// 
			// radioButtonBitmap
			// 
			this.radioButtonBitmap.Location = new System.Drawing.Point(288, 16);
			this.radioButtonBitmap.Name = "radioButtonBitmap";
			this.radioButtonBitmap.Size = new System.Drawing.Size(72, 24);
			this.radioButtonBitmap.TabIndex = 4;
			this.radioButtonBitmap.Text = "Bitmap";
			this.radioButtonBitmap.CheckedChanged += new EventHandler(this.radioButtonBitmap_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 21);
			this.label1.TabIndex = 5;
			this.label1.Text = "Randkleur:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 21);
			this.label2.TabIndex = 5;
			this.label2.Text = "Lijndikte:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxLineWidth
			// 
			this.comboBoxLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLineWidth.Location = new System.Drawing.Point(80, 40);
			this.comboBoxLineWidth.Name = "comboBoxLineWidth";
			this.comboBoxLineWidth.Size = new System.Drawing.Size(160, 21);
			this.comboBoxLineWidth.TabIndex = 6;
			this.comboBoxLineWidth.DrawItem += new DrawItemEventHandler(this.comboBoxLineWidth_DrawItem);
			this.comboBoxLineWidth.SelectedIndexChanged += new EventHandler(this.comboBoxLineWidth_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonSolid);
			this.groupBox1.Controls.Add(this.radioButtonHatch);
			this.groupBox1.Controls.Add(this.radioButtonBitmap);
			this.groupBox1.Location = new System.Drawing.Point(8, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(368, 48);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Brushtype";
			// 
			// groupBoxHatch
			// 
			this.groupBoxHatch.Controls.Add(this.comboBoxHatch);
			this.groupBoxHatch.Controls.Add(this.fillForeColorPreview);
			this.groupBoxHatch.Controls.Add(this.fillBackColorPreview);
			this.groupBoxHatch.Controls.Add(this.foreColorEllipsesButton);
			this.groupBoxHatch.Controls.Add(this.backColorEllipsesButton);
			this.groupBoxHatch.Controls.Add(this.label6);
			this.groupBoxHatch.Controls.Add(this.label7);
			this.groupBoxHatch.Controls.Add(this.label8);
			this.groupBoxHatch.Location = new System.Drawing.Point(8, 168);
			this.groupBoxHatch.Name = "groupBoxHatch";
			this.groupBoxHatch.Size = new System.Drawing.Size(240, 96);
			this.groupBoxHatch.TabIndex = 8;
			this.groupBoxHatch.TabStop = false;
			this.groupBoxHatch.Text = "Patroon";
			// 
			// comboBoxHatch
			// 
			this.comboBoxHatch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxHatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHatch.Location = new System.Drawing.Point(88, 64);
			this.comboBoxHatch.Name = "comboBoxHatch";
			this.comboBoxHatch.Size = new System.Drawing.Size(144, 21);
			this.comboBoxHatch.TabIndex = 3;
			this.comboBoxHatch.DrawItem += new DrawItemEventHandler(this.comboBoxHatch_DrawItem);
			this.comboBoxHatch.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 21);
			this.label6.TabIndex = 2;
			this.label6.Text = "Voorgrond:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 21);
			this.label7.TabIndex = 2;
			this.label7.Text = "Achtergrond:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 64);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 21);
			this.label8.TabIndex = 2;
			this.label8.Text = "Patroon:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxSolid
			// 
			this.groupBoxSolid.Controls.Add(this.solidColorPreview);
			this.groupBoxSolid.Controls.Add(this.solidColorEllipsesButton);
			this.groupBoxSolid.Controls.Add(this.label5);
			this.groupBoxSolid.Location = new System.Drawing.Point(8, 272);
			this.groupBoxSolid.Name = "groupBoxSolid";
			this.groupBoxSolid.Size = new System.Drawing.Size(240, 56);
			this.groupBoxSolid.TabIndex = 8;
			this.groupBoxSolid.TabStop = false;
			this.groupBoxSolid.Text = "Solid";
			// 
			// solidColorPreview
			// 
			this.solidColorPreview.BackColor = System.Drawing.Color.White;
			this.solidColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.solidColorPreview.Location = new System.Drawing.Point(72, 24);
			this.solidColorPreview.Name = "solidColorPreview";
			this.solidColorPreview.Size = new System.Drawing.Size(46, 20);
			this.solidColorPreview.TabIndex = 1;
			// 
			// solidColorEllipsesButton
			// 
			this.solidColorEllipsesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.solidColorEllipsesButton.Location = new System.Drawing.Point(124, 24);
			this.solidColorEllipsesButton.Name = "solidColorEllipsesButton";
			this.solidColorEllipsesButton.Size = new System.Drawing.Size(23, 21);
			this.solidColorEllipsesButton.TabIndex = 0;
			this.solidColorEllipsesButton.Text = "...";
			this.solidColorEllipsesButton.Click += new EventHandler(this.solidColorEllipsesButton_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 21);
			this.label5.TabIndex = 2;
			this.label5.Text = "Kleur:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxBitmap
			// 
			this.groupBoxBitmap.Controls.Add(this.fileEllipsesButton);
			this.groupBoxBitmap.Location = new System.Drawing.Point(8, 336);
			this.groupBoxBitmap.Name = "groupBoxBitmap";
			this.groupBoxBitmap.Size = new System.Drawing.Size(240, 56);
			this.groupBoxBitmap.TabIndex = 8;
			this.groupBoxBitmap.TabStop = false;
			this.groupBoxBitmap.Text = "Bitmap";
			// 
			// fileEllipsesButton
			// 
			this.fileEllipsesButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fileEllipsesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.fileEllipsesButton.ImageIndex = 0;
			this.fileEllipsesButton.Location = new System.Drawing.Point(16, 24);
			this.fileEllipsesButton.Name = "fileEllipsesButton";
			this.fileEllipsesButton.Size = new System.Drawing.Size(96, 21);
			this.fileEllipsesButton.TabIndex = 0;
			this.fileEllipsesButton.Text = "Kies Bitmap";
			this.fileEllipsesButton.Click += new EventHandler(this.fileEllipsesButton_Click);
			// 
			// groupBoxGlobal
			// 
			this.groupBoxGlobal.Controls.Add(this.borderColorPreview);
			this.groupBoxGlobal.Controls.Add(this.label1);
			this.groupBoxGlobal.Controls.Add(this.labelLineType);
			this.groupBoxGlobal.Controls.Add(this.label2);
			this.groupBoxGlobal.Controls.Add(this.comboBoxLineType);
			this.groupBoxGlobal.Controls.Add(this.comboBoxLineWidth);
			this.groupBoxGlobal.Controls.Add(this.borderColorEllipsesButton);
			this.groupBoxGlobal.Location = new System.Drawing.Point(8, 8);
			this.groupBoxGlobal.Name = "groupBoxGlobal";
			this.groupBoxGlobal.Size = new System.Drawing.Size(368, 98);
			this.groupBoxGlobal.TabIndex = 9;
			this.groupBoxGlobal.TabStop = false;
			this.groupBoxGlobal.Text = "Algemeen";
			// 
			// labelLineType
			// 
			this.labelLineType.Location = new System.Drawing.Point(8, 66);
			this.labelLineType.Name = "labelLineType";
			this.labelLineType.Size = new System.Drawing.Size(64, 21);
			this.labelLineType.TabIndex = 5;
			this.labelLineType.Text = "Lijntype:";
			this.labelLineType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxLineType
			// 
			this.comboBoxLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLineType.Location = new System.Drawing.Point(80, 67);
			this.comboBoxLineType.Name = "comboBoxLineType";
			this.comboBoxLineType.Size = new System.Drawing.Size(160, 21);
			this.comboBoxLineType.TabIndex = 6;
			this.comboBoxLineType.DrawItem += new DrawItemEventHandler(this.comboBoxLineType_DrawItem);
			this.comboBoxLineType.SelectedIndexChanged += new EventHandler(this.comboBoxLineType_SelectedIndexChanged);
			// 
			// brushPreview
			// 
			this.brushPreview.AllowDrop = true;
			this.brushPreview.Location = new System.Drawing.Point(254, 176);
			this.brushPreview.Name = "brushPreview";
			this.brushPreview.Size = new System.Drawing.Size(120, 88);
			this.brushPreview.TabIndex = 10;
			this.brushPreview.DragOver += new DragEventHandler(this.brushPreview_DragOver);
			this.brushPreview.DragDrop += new DragEventHandler(this.brushPreview_DragDrop);
			this.brushPreview.Paint += new PaintEventHandler(this.brushPreview_Paint);
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(224, 402);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 11;
			this.OK.Text = "OK";
			this.OK.Click += new EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Cancel.Location = new System.Drawing.Point(304, 402);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 11;
			this.Cancel.Text = "Annuleren";
			this.Cancel.Click += new EventHandler(this.Cancel_Click);
			// 
			// xx_BrushEditDialog
			// 
			this.AcceptButton = this.OK;
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(386, 431);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.brushPreview);
			this.Controls.Add(this.groupBoxGlobal);
			this.Controls.Add(this.groupBoxHatch);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxSolid);
			this.Controls.Add(this.groupBoxBitmap);
			this.Controls.Add(this.Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Location = new System.Drawing.Point(8, 72);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "xx_BrushEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vulling";
			this.Load += new EventHandler(this.xx_BrushEditDialog_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxHatch.ResumeLayout(false);
			this.groupBoxSolid.ResumeLayout(false);
			this.groupBoxBitmap.ResumeLayout(false);
			this.groupBoxGlobal.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		// !public
		
		public Color HatchForeColor
		{
			// The colour is kept only as the swatch's BackColor, so there is no separate field to
			// keep in sync; the setter repaints the preview.
			get { return fillForeColorPreview.BackColor; }
			set { fillForeColorPreview.BackColor = value;
						brushPreview.Invalidate(); }
		}
		public Color HatchBackColor
		{
			// Same pattern as HatchForeColor, for the hatch background swatch.
			get { return fillBackColorPreview.BackColor; }
			set { fillBackColorPreview.BackColor = value;
						brushPreview.Invalidate(); }
		}
		public Color BorderColor
		{
			// Border colour swatch; DrawBorder reads this swatch directly when building the pen.
			get { return borderColorPreview.BackColor; }
			set { borderColorPreview.BackColor = value;
						brushPreview.Invalidate(); }
		}
		public Color SolidColor
		{
			get { return this.solidColorPreview.BackColor; }
			set { solidColorPreview.BackColor = value;
						brushPreview.Invalidate(); }
		}
		/// <summary>
		/// Setting this checks the matching radio button, whose CheckedChanged handler calls
		/// ChangeFrames, so the visible group box follows the new type.
		/// </summary>
		public BrushEditType BrushType
		{
			get { return this.m_editType; }
			set { m_editType = value;
						switch ( value )
						{
							case BrushEditType.Solid: radioButtonSolid.Checked = true; break;
							case BrushEditType.Hatch: radioButtonHatch.Checked = true; break;
							case BrushEditType.Bitmap: radioButtonBitmap.Checked = true; break;
					}
					}
		}
		public int BorderWidth
		{
			// Parses the displayed item text, for example "3" gives 3.
			get { return Convert.ToInt32( this.comboBoxLineWidth.Text ); }
			set { comboBoxLineWidth.Text = value.ToString();
						brushPreview.Invalidate(); }
		}
		public DashStyle BorderDashStyle
		{
			// Converts the selection through the item's text with getDashStyle.
			get { return getDashStyle( this.comboBoxLineType.SelectedIndex ); }
			set { string str = Enum.GetName( typeof(DashStyle), value );
						comboBoxLineType.Text = str;
						brushPreview.Invalidate(); }
		}
		public HatchStyle HatchStyle
		{
			get { return getHatchStyle( this.comboBoxHatch.SelectedIndex ); }
			// Selects the combo entry by its enum name, for example HatchStyle.Cross selects the
			// "Cross" item.
			set { string str = Enum.GetName( typeof(HatchStyle), value ); comboBoxHatch.Text = str;
						brushPreview.Invalidate(); }
		}
		/// <summary>
		/// Assigning bytes here does not repaint or switch the brush type; those happen only when
		/// BrushType is set or the preview is invalidated.
		/// </summary>
		public byte[] Bitmap
		{
			get { return this.m_bitmap; }
			set { m_bitmap = value; }
		}
		/// <summary>
		/// Each read builds a new brush from the current control values, and the caller gets that
		/// object.
		/// </summary>
		public Brush Brush
		{
			get
			{
				Brush result = null;
				switch ( BrushType )
				{
					case BrushEditType.Solid : result = new SolidBrush( SolidColor ); break;
					case BrushEditType.Hatch : Color backColor = HatchBackColor; Color foreColor = HatchForeColor;
										 			result = new HatchBrush( HatchStyle, foreColor, backColor ); break;
					// Empty or missing bytes leave result null, so the Bitmap case can return
					// null. The stream is left open because a GDI+ image needs its source stream
					// for as long as the image exists.
					case BrushEditType.Bitmap : MemoryStream memstream = (m_bitmap != null && m_bitmap.Length > 0) ? new MemoryStream(m_bitmap) : null;
												if ( memstream != null )
												{
													Image image = Image.FromStream( memstream, true );
													if ( image != null )
													{
														result = new TextureBrush( image );
													}
												}
												break;
				}

				return result;
			}
			// Types are matched exactly, so any other brush kind, such as a gradient brush, leaves
			// the dialog unchanged.
			set
			{
				Type t = value.GetType();
				if ( t != null )
				{
					if ( t.Equals ( typeof( TextureBrush ) ) )
					{
						TextureBrush tb = value as TextureBrush;
						if ( tb != null )
						{
							MemoryStream outStream = new MemoryStream();
							// The texture is re-encoded as PNG so m_bitmap holds file-format bytes
							// that Image.FromStream can decode later.
							tb.Image.Save( outStream, ImageFormat.Png );

							Byte[] buffer = outStream.ToArray();
							m_bitmap = buffer;
							// The bytes are stored before the type is switched, so the repaint
							// caused by the radio change already sees the new image.
							BrushType = BrushEditType.Bitmap;
							
							outStream.Close();
						}
					}
					else
					{
						if ( t.Equals ( typeof ( HatchBrush ) ) )
						{
							HatchBrush hb = value as HatchBrush;
							if ( hb != null )
							{
								Color foreColor = hb.ForegroundColor;
								HatchForeColor = foreColor;

								Color backColor = hb.BackgroundColor;
								HatchBackColor = backColor;

								this.HatchStyle = hb.HatchStyle;
								BrushType = BrushEditType.Hatch;
							}
						}
						else
						{
							if ( t.Equals ( typeof ( SolidBrush ) ) )
							{
								SolidBrush sb = value as SolidBrush;
								if ( sb != null )
								{
									Color color = sb.Color;
									this.SolidColor = color;
									BrushType = BrushEditType.Solid;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Each read returns a new pen built from the border colour, width and dash style.
		/// </summary>
		public Pen Pen
		{
			get
			{
				Pen retVal = new Pen( BorderColor, Convert.ToSingle( BorderWidth ) );
				retVal.DashStyle = this.BorderDashStyle;

				return retVal;
			}
			set
			{
				Color clr = value.Color;
				BorderColor = clr;

				// Convert.ToInt32 rounds half to even: a width of 2.5 becomes 2 and 3.5 becomes 4.
				BorderWidth = Convert.ToInt32( value.Width );
				BorderDashStyle = value.DashStyle;
			}
		}
		/// <summary>
		/// Serialises the dialog to a single brush element whose type attribute holds the enum
		/// name, for example "Hatch".
		/// </summary>
		public string ToXml()
		{
			XmlDocument xDoc = new XmlDocument();

			// Create Brush XML defintion
			XmlElement el = xDoc.CreateElement( "brush" );

			XmlAttribute attrSolidColor = xDoc.CreateAttribute("solidcolor");
			XmlAttribute attrForeColor = xDoc.CreateAttribute("forecolor");
			XmlAttribute attrBackColor = xDoc.CreateAttribute("backcolor");
			XmlAttribute attrHatchStyle = xDoc.CreateAttribute("hatchstyle");
			XmlAttribute attrType = xDoc.CreateAttribute("type");
			XmlAttribute attrBorderColor = xDoc.CreateAttribute("bordercolor");
			XmlAttribute attrBorderWidth = xDoc.CreateAttribute("borderwidth");
			XmlAttribute attrBorderDashStyle = xDoc.CreateAttribute("borderdashstyle");
					
			attrType.Value = BrushType.ToString();
			el.Attributes.Append(attrType);

			Int32 solidArgb;
			Int32 foreArgb;
			Int32 backArgb;
			Int32 borderArgb;
					
			// Colours are written as signed ARGB integers; opaque black 0xFF000000 is written as
			// -16777216.
			borderArgb = BorderColor.ToArgb();
			attrBorderColor.Value = borderArgb.ToString();
			el.Attributes.Append(attrBorderColor);

			Int32 borderWidth;
			borderWidth = BorderWidth;
			attrBorderWidth.Value = borderWidth.ToString();
			el.Attributes.Append(attrBorderWidth);

			attrBorderDashStyle.Value = BorderDashStyle.ToString();
			el.Attributes.Append(attrBorderDashStyle);

			// Only the fields of the current brush kind are written, so the values of the other
			// kinds are not stored. A bitmap is stored as Base64 element text instead of
			// attributes.
			switch ( BrushType )
			{
				case BrushEditType.Solid :	Color color = SolidColor;
											solidArgb = color.ToArgb();
											attrSolidColor.Value = solidArgb.ToString();
											el.Attributes.Append(attrSolidColor);
											break;
				case BrushEditType.Hatch : 	Color foreColor = HatchForeColor;
											foreArgb = foreColor.ToArgb();
											attrForeColor.Value = foreArgb.ToString();
											el.Attributes.Append(attrForeColor);
											
											Color backColor = HatchBackColor;
											backArgb = backColor.ToArgb();
											attrBackColor.Value = backArgb.ToString();
											el.Attributes.Append(attrBackColor);	
											
											attrHatchStyle.Value = HatchStyle.ToString();
											el.Attributes.Append(attrHatchStyle);
											break;
				case BrushEditType.Bitmap : if ( Bitmap != null ) el.InnerText = Convert.ToBase64String(Bitmap);
											break;
			}
			
			xDoc.AppendChild(el);

			StringBuilder sb = new StringBuilder();

			// Only the element is written to the StringBuilder, not xDoc as a whole.
			XmlWriter xw = System.Xml.XmlTextWriter.Create( sb );
			el.WriteTo( xw );
			xw.Close();

			return sb.ToString();
		}
		/// <summary>
		/// Reads the format written by ToXml and visits every element. Border attributes are
		/// optional, but each brush kind needs its own attributes.
		/// </summary>
		public void FromXml( string xml )
		{
			try
			{
				int tempInt;
				Color tempColor;
				object temp;
			
				if ( xml != null && xml != "" )
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml( xml );
				
					XmlNodeReader reader = new XmlNodeReader( doc );
					while( reader.Read() )
					{
				
						if ( reader.NodeType == XmlNodeType.Element )
						{
							// Enum.Parse takes the name written by ToXml; a missing type attribute
							// throws, and the catch below handles it.
							BrushEditType t = (BrushEditType)Convert.ToInt32(Enum.Parse( typeof(BrushEditType), reader.GetAttribute("type") ));
							if ( reader.GetAttribute("bordercolor") != null )
							{
								Color color = Color.FromArgb( XmlConvert.ToInt32( reader.GetAttribute("bordercolor") ) );
								BorderColor = color;
							}

							if ( reader.GetAttribute("borderwidth") != null )
							{
								BorderWidth = XmlConvert.ToInt32( reader.GetAttribute("borderwidth") );
							}
							
							if ( reader.GetAttribute("borderdashstyle") != null )
							{
								temp = Enum.Parse( typeof(DashStyle), reader.GetAttribute("borderdashstyle") );
								// Parse, then integer, then cast: this yields the same DashStyle
								// value Enum.Parse returned.
								BorderDashStyle = (DashStyle)Convert.ToInt32( temp );
							}

							switch ( t )
							{
								case BrushEditType.Solid:	BrushType = BrushEditType.Solid;
															// A missing solidcolor attribute makes XmlConvert
															// throw, which ends the load; the values assigned
															// before that point are kept.
															tempColor = Color.FromArgb( XmlConvert.ToInt32( reader.GetAttribute("solidcolor") ) );
															SolidColor = tempColor;
															break;
								case BrushEditType.Hatch:  BrushType = BrushEditType.Hatch;
															temp = Enum.Parse(typeof(HatchStyle), reader.GetAttribute("hatchstyle"));
															tempInt = XmlConvert.ToInt32( reader.GetAttribute("forecolor") );
															int tempInt2 = XmlConvert.ToInt32( reader.GetAttribute("backcolor") );
															tempColor = Color.FromArgb( tempInt );
															HatchForeColor =  tempColor;
															Color tempColor2 = Color.FromArgb( tempInt2 );
															HatchBackColor =  tempColor2;	
															// The hatch style is applied last, after both
															// colours, each setter repainting the preview.
															HatchStyle = (HatchStyle)Convert.ToInt32(temp);
															break;
								// ReadElementContentAsString returns the Base64 text and moves the
								// reader past the element's end tag; the bytes are set before
								// BrushType so the repaint sees them.
								case BrushEditType.Bitmap: Bitmap = Convert.FromBase64String(reader.ReadElementContentAsString());
															BrushType = BrushEditType.Bitmap;
															break;
							}
						}
					}
					reader.Close();
				}
			}
			catch(Exception ex)
			{
				// Malformed XML, a bad enum name or a missing attribute only produces debug
				// output, and properties already assigned keep their new values.
				Debug.WriteLine(ex.Message);
			}

			// Runs even after a failure, so the visible group box and the form size match the
			// checked radio button.
			ChangeFrames();

			this.Invalidate(true);
		}

		// !Private

		private void borderColorEllipsesButton_Click(object sender, System.EventArgs e)
		{
			// The ShowDialog result is not checked, but because the picker was seeded with the
			// current colour, cancelling it writes the same colour back.
			Color color = this.BorderColor;
			colorDialog.Color = color; 
			colorDialog.ShowDialog();
			Color color1 = colorDialog.Color;
			BorderColor = color1;
		}
		/// <summary>
		/// CheckedChanged fires both for the button losing its check and for the one gaining it.
		/// ChangeFrames reads the radio states rather than m_editType, so the frames come out right
		/// either way.
		/// </summary>
		private void radioButtonSolid_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ChangeFrames();
			m_editType = BrushEditType.Solid;
		}
		private void radioButtonHatch_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ChangeFrames();
			m_editType = BrushEditType.Hatch; 
		}
		private void radioButtonBitmap_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ChangeFrames();
			m_editType = BrushEditType.Bitmap; 
		}
		/// <summary>
		/// Foreground colour picker for the hatch group, using the same seed-then-write-back steps
		/// as the border colour.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			Color color = this.HatchForeColor;
			colorDialog.Color = color; 
			colorDialog.ShowDialog();
			Color color1 = colorDialog.Color;
			HatchForeColor = color1;
		}
		/// <summary>
		/// Background colour picker for the hatch group.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			Color color = this.HatchBackColor;
			colorDialog.Color = color; 
			colorDialog.ShowDialog();
			Color color1 = colorDialog.Color;
			HatchBackColor = color1;
		}
		/// <summary>
		/// The preview reads the combo selections when it paints, so invalidating it is all that is
		/// needed.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			brushPreview.Invalidate();
		}
		private void comboBoxLineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			brushPreview.Invalidate();
		}
		private void comboBoxLineType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			brushPreview.Invalidate();
		}
		private void solidColorEllipsesButton_Click(object sender, System.EventArgs e)
		{
			Color color = this.SolidColor;
			colorDialog.Color = color; 
			colorDialog.ShowDialog();
			Color color1 = colorDialog.Color;
			SolidColor = color1;
		}
		/// <summary>
		/// The dialog result is not checked; whatever non-empty FileName the dialog holds after
		/// closing is read.
		/// </summary>
		private void fileEllipsesButton_Click(object sender, System.EventArgs e)
		{
			openBitmapDialog.ShowDialog();
			if( openBitmapDialog.FileName.Length > 0 )
			{
				FileStream fs = new FileStream( openBitmapDialog.FileName, FileMode.Open, FileAccess.Read );
				// The whole file is copied into memory unchecked; whether it decodes is found out
				// only when the preview paints or Brush is read.
				m_bitmap = new byte[fs.Length];
				fs.Read( m_bitmap, 0, (int)fs.Length );
				fs.Close();
			}
			this.brushPreview.Invalidate();
		}
		/// <summary>
		/// Load runs when the dialog is first shown, after the caller has set its values, so the
		/// snapshot holds what Cancel should restore.
		/// </summary>
		private void xx_BrushEditDialog_Load(object sender, System.EventArgs e)
		{
			ChangeFrames();
			m_oldHatchStyle = HatchStyle;
			m_oldEditType = BrushType;
			Color color = HatchForeColor;
			m_oldHatchForeColor = color;
			color = HatchBackColor;
			m_oldHatchBackColor = color;
			color = BorderColor;
			m_oldBorderColor = color;
			color = SolidColor;
			m_oldSolidColor = color;
			m_oldBorderWidth = BorderWidth;
			m_oldBorderDashStyle = BorderDashStyle;
		}
		/// <summary>
		/// The drawing routine is chosen from the radio buttons, not from m_editType. Bounds come
		/// from the clip rectangle, which covers the whole label after the argument-free Invalidate
		/// calls used in this class.
		/// </summary>
		private void brushPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{	
			if ( radioButtonBitmap.Checked )
			{
				Rectangle bounds = e.ClipRectangle;
				DrawBitmap( e.Graphics, bounds );
			}
			else 
			{
				if ( radioButtonSolid.Checked )
				{
					Rectangle bounds = e.ClipRectangle;
					DrawSolid( e.Graphics, bounds );
				}
				else
				{
					if ( radioButtonHatch.Checked )
					{
						Rectangle bounds = e.ClipRectangle;
						DrawHatch( e.Graphics, bounds ); 
					}
				}
			}
		}
		/// <summary>
		/// Owner draw for the width list: the item text gives the pen width, so item "3" draws a
		/// 3-pixel line.
		/// </summary>
		private void comboBoxLineWidth_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			int lineWidth = Convert.ToInt32( comboBoxLineWidth.Items[e.Index] );
			string lineText = "";

			// if the item is selected, draw a focus rectangle optherwise draw the background
			if ( (e.State & DrawItemState.HotLight) != 0 )
			{
				e.DrawFocusRectangle();	
			}
			else
			{
				e.DrawBackground();
			}

			Point startPoint = new Point();

			// Width 0 has no line, so its "(Geen)" text starts at the left edge; other widths put
			// their text after the sample line.
			if ( lineWidth == 0 )
			{
				lineText = "(Geen)";
				startPoint.X = e.Bounds.X + 2;
			}
			else
			{
				lineText = lineWidth.ToString();
				startPoint.X = e.Bounds.X + 55;
			}
			
			startPoint.Y = e.Bounds.Y + 2;

			Pen linePen = new Pen( e.ForeColor, Convert.ToSingle( lineWidth ) );
			SolidBrush tb = new SolidBrush( e.ForeColor );

			if ( lineWidth != 0 )
			{
				// The line runs from Bounds.X + 2 to the fixed x of 55; with Bounds.X 0 it spans 2
				// to 55 and the text starts at 55.
				e.Graphics.DrawLine( linePen, e.Bounds.X + 2, e.Bounds.Y + ( e.Bounds.Height / 2 ), 55, e.Bounds.Y + ( e.Bounds.Height / 2 ) );
			}

			e.Graphics.DrawString( lineText, e.Font, tb, startPoint );
		}
		private void comboBoxLineType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Item text is a DashStyle name, and the sample line is drawn in that style in the
			// item's foreground colour.
			string lineText = comboBoxLineType.Items[e.Index].ToString();
			DashStyle dashStyle = getDashStyle( e.Index );

			Point startPoint = new Point();

			// if the item is selected, draw a focus rectangle optherwise draw the background
			if ( (e.State & DrawItemState.HotLight) != 0 )
			{
				e.DrawFocusRectangle();	
			}
			else
			{
				e.DrawBackground();
			}

			startPoint.X = e.Bounds.X + 55;
			startPoint.Y = e.Bounds.Y + 2;

			Pen linePen = new Pen( e.ForeColor );
			linePen.DashStyle = dashStyle;
			SolidBrush tb = new SolidBrush( e.ForeColor );

			e.Graphics.DrawLine( linePen, e.Bounds.X + 2, e.Bounds.Y + ( e.Bounds.Height / 2 ), 55, e.Bounds.Y + ( e.Bounds.Height / 2 ) );
			e.Graphics.DrawString( lineText, e.Font, tb, startPoint );
		}
		/// <summary>
		/// Draws a 26-pixel-wide sample starting at Bounds.X + 2, filled with the item's hatch in
		/// the item colours and outlined, with the name at Bounds.X + 26.
		/// </summary>
		private void comboBoxHatch_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			string hatchText = comboBoxHatch.Items[e.Index].ToString();
			HatchStyle hatchStyle = getHatchStyle(e.Index);

			Point textPoint = new Point();

			// if the item is selected, draw a focus rectangle optherwise draw the background
			if ( (e.State & DrawItemState.HotLight) != 0 )
			{
				e.DrawFocusRectangle();	
			}
			else
			{
				e.DrawBackground();
			}

			textPoint.X = e.Bounds.X + 26;
			textPoint.Y = e.Bounds.Y + 2;

			Color backColor = e.BackColor;
			Color foreColor = e.ForeColor;
			HatchBrush hb = new HatchBrush( hatchStyle, foreColor, backColor );
			Pen rectPen = new Pen( e.ForeColor );
			SolidBrush tb = new SolidBrush( e.ForeColor );

			Rectangle rect = new Rectangle( e.Bounds.X + 2, e.Bounds.Y + 1, 26, e.Bounds.Height - 2 );

			e.Graphics.FillRectangle( hb, rect );
			e.Graphics.DrawRectangle( rectPen, rect );
			e.Graphics.DrawString( hatchText, e.Font, tb, textPoint );

		}
		private void OK_Click(object sender, System.EventArgs e)
		{
			// The OK button's DialogResult property supplies the result, so closing is all that is
			// left to do.
			Close();
		}
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			// The snapshot values are written back through the properties, which restores the
			// controls themselves.
			Close();

			// reset to old values
			HatchStyle = m_oldHatchStyle;
			BrushType = m_oldEditType;
			HatchForeColor = m_oldHatchForeColor;
			HatchBackColor = m_oldHatchBackColor;
			BorderColor = m_oldBorderColor;
			SolidColor = m_oldSolidColor;
			BorderWidth = m_oldBorderWidth;
			BorderDashStyle = m_oldBorderDashStyle;
		}
		/// <summary>
		/// Accepts exactly one dropped file, reads its bytes and switches the dialog to bitmap
		/// mode.
		/// </summary>
		private void brushPreview_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			FileStream fs = null;
			var data = e.Data.GetData(DataFormats.FileDrop) as Array;
			if (data.Length == 1)
			{
				string file = data.GetValue(0) as string;
				if (!string.IsNullOrEmpty(file))
				{
					try
					{
						fs = new FileStream(file, FileMode.Open, FileAccess.Read);
						if (fs != null)
						{
							m_bitmap = new byte[fs.Length];
							fs.Read(m_bitmap, 0, (int)fs.Length);
							fs.Close();

							brushPreview.Invalidate();
							// Checking the radio runs its CheckedChanged handler, and ChangeFrames
							// is also called directly afterwards.
							radioButtonBitmap.Checked = true;
							ChangeFrames();
						}
					}
					catch (IOException ex)
					{
						// Only IOException is caught; if opening the file fails, m_bitmap keeps
						// its previous bytes.
						xx_Debug.Fail("unable to drop file", -1, ex);
					}
				}
			}
		}
		/// <summary>
		/// Offers a Link effect only for a single file path that Image.FromFile can load; in every
		/// other case this handler does not set Effect.
		/// </summary>
		private void brushPreview_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			String data = e.Data.ToString();
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				var array = e.Data.GetData(DataFormats.FileDrop) as Array;
				if (array.Length == 1)
				{
					string data1 = array.GetValue(0) as string;
					if (data1 != null && data1.Length > 0)
					{
						Image image = null;
						try
						{
							// The image is loaded only to test that it decodes; any exception just
							// leaves the effect unset.
							image = Image.FromFile(data1);
							if (image != null)
							{
								e.Effect = DragDropEffects.Link;
							}
						}
						catch (Exception) { }
					}
				}
			}
		}
		
		// !Protected 

		protected void ChangeFrames()
		{
			// correct position of all three frames
			groupBoxSolid.Location = this.groupBoxHatch.Location;
			// All three type boxes share the hatch box's position, so they stack in one place and
			// only the visible one shows.
			groupBoxBitmap.Location = this.groupBoxHatch.Location;

			// show only the frame of the selected brush type
			groupBoxBitmap.Visible = radioButtonBitmap.Checked;
			groupBoxSolid.Visible = radioButtonSolid.Checked;
			groupBoxHatch.Visible = radioButtonHatch.Checked;

			// change size of window
			ChangeSize();
		}
		/// <summary>
		/// Picks the visible box, checking bitmap, then solid, then hatch, and fits the form height
		/// and the preview height to it.
		/// </summary>
		protected void ChangeSize()
		{
			bool enabled = true;
			GroupBox gb = null;

			// check what is visible
			if ( groupBoxBitmap.Visible == enabled )
			{
				gb = this.groupBoxBitmap;
			}
			else
			{
				if ( groupBoxSolid.Visible == enabled )
				{
					gb = this.groupBoxSolid;
				}
				else
				{
					if ( groupBoxHatch.Visible == enabled )
					{
						gb = this.groupBoxHatch;
					}
				}
			}

			if ( gb != null )
			{
				Size s = gb.Size;
				Point p = gb.Location;

				Size size = this.Size;
				// With the hatch box at Y 168 and height 96, the form becomes 334 high; the solid
				// box gives 168 + 56 + 70 = 294.
				size.Height = p.Y + s.Height + 70;
					// 70 is the difference between the height of the form and the height of the groupbox. But this is currently hardcoded, not a good solution.
				this.Size = size;

				Size size2 = brushPreview.Size;
				// The preview is 4 pixels shorter than the box, for example 92 for the hatch box.
				size2.Height = s.Height-4;	
				brushPreview.Size = size2;
				
				brushPreview.Invalidate();
			}
		}
		/// <summary>
		/// Fills with the solid swatch colour, then draws the border over it.
		/// </summary>
		protected void DrawSolid( Graphics g, Rectangle bounds )
		{
			if ( g != null )
			{
				SolidBrush sb = new SolidBrush( solidColorPreview.BackColor );
				g.FillRectangle( sb, bounds );

				DrawBorder( g, bounds );
			}
		}
		/// <summary>
		/// Fills using the current hatch selection and both hatch swatch colours, then draws the
		/// border.
		/// </summary>
		protected void DrawHatch( System.Drawing.Graphics g, System.Drawing.Rectangle bounds )
		{
			if ( g != null )
			{
				HatchStyle hatchStyle = HatchStyle;
				Color backColor = this.HatchBackColor;
				Color foreColor = HatchForeColor;

				HatchBrush sb = new HatchBrush( hatchStyle, foreColor, backColor  );
				g.FillRectangle( sb, bounds );

				DrawBorder( g, bounds );
			}
		}
		/// <summary>
		/// Decodes the stored bytes on each paint and tiles the image as a texture over the bounds.
		/// If there are no bytes or decoding fails, only the border is drawn.
		/// </summary>
		protected void DrawBitmap( Graphics g, Rectangle bounds )
		{
			if ( g != null )
			{
				byte[] bitmapBytes = m_bitmap;
				if ( bitmapBytes != null && bitmapBytes.Length > 0 )	
				{
					MemoryStream memstream = new MemoryStream(bitmapBytes);
					if( memstream != null )
					{
						try
						{
							Image image = Image.FromStream( memstream, true);
							if( image != null )
							{
								TextureBrush tb = new TextureBrush( image );
								if ( tb != null )
								{
									g.FillRectangle( tb, bounds );
								}
							}
						}
						catch(Exception exception)
						{
							xx_Debug.Fail( "Unable to read image from MemoryStream" , 12000, exception);
						}
					}
				}
				DrawBorder( g, bounds );
			}
		}

		protected void DrawBorder( Graphics g, Rectangle bound )
		{
			if ( g != null )
			{
				// GDI+ DrawRectangle covers width + 1 pixels, so the rectangle is shrunk by one; a
				// 120x88 area is outlined from 0 to 119 across and 0 to 87 down.
				Rectangle bounds = new Rectangle( bound.X, bound.Y, bound.Width - 1, bound.Height - 1 );
				int penWidth = BorderWidth;
				// A width of 0 means no border at all.
				if ( penWidth > 0 )
				{
					Pen borderPen = new Pen( this.borderColorPreview.BackColor, Convert.ToSingle( penWidth ) );
					borderPen.DashStyle = BorderDashStyle;
					g.DrawRectangle( borderPen, bounds );
				}
			}
		}
		/// <summary>
		/// Converts a list entry back to its enum by name, so the mapping does not depend on the
		/// list's order.
		/// </summary>
		protected HatchStyle getHatchStyle( int index )
		{
			string str = comboBoxHatch.Items[index].ToString();
			return (HatchStyle)Convert.ToInt32( Enum.Parse(typeof(HatchStyle), str) );
		}
		/// <summary>
		/// Same conversion for dash styles, for example the item "Dot" gives DashStyle.Dot at
		/// whatever position it sits in the list.
		/// </summary>
		protected DashStyle getDashStyle( int index )
		{
			string str = comboBoxLineType.Items[index].ToString();
			return (DashStyle)Convert.ToInt32( Enum.Parse(typeof(DashStyle), str) );
		}
	}
}
