/*
 * A report field that draws text, either fixed text or a value read from a bound data row. Every
 * constructor passes its missing arguments down the chain to the ten-argument one. That
 * constructor gives the data source, position and size to the base field and wraps the text, font,
 * alignment and border in an xx_GiText stored as the base's GiEntity. Text, Font, Alignment,
 * Location and Bounds all read and write that entity. Painting first copies the bound row value
 * into Text. Measuring can grow the field, its column and its section to the height the text
 * needs.
 */
using System;
using System.Data;
using System.Drawing;
using melrorio.Settings;

namespace melrorio.Reports
{
    public class xx_TextField : xx_Field
    {
        public xx_TextField()
            : this("", SystemFonts.DefaultFont, ContentAlignment.TopLeft, false, null, "")
        { }
        public xx_TextField(string text)
            : this(text, SystemFonts.DefaultFont, ContentAlignment.TopLeft, false, null, "")
        { }
        public xx_TextField(string text, Font font)
            : this(text, font, ContentAlignment.TopLeft, false, null, "")
        { }

        public xx_TextField(string text, ContentAlignment alignment)
            : this(text, SystemFonts.DefaultFont, alignment, false, null, "")
        { }

        public xx_TextField(string text, Font font, ContentAlignment alignment)
            : this(text, font, alignment, false, null, "")
        { }
        
        public xx_TextField(string text, Font font, ContentAlignment alignment, double x, double y)
            : this(text, font, alignment, false, null, "", x, y)
        { }

        public xx_TextField(string text, ContentAlignment alignment, double x, double y)
            : this(text, SystemFonts.DefaultFont, alignment, false, null, "", x, y)
        { }

        public xx_TextField(string text, ContentAlignment alignment, bool border)
            : this(text, SystemFonts.DefaultFont, alignment, border, null, "")
        { }

        public xx_TextField(string text, bool border)
            : this(text, SystemFonts.DefaultFont, ContentAlignment.TopLeft, border, null, "")
        { }

        public xx_TextField(DataTable dataSource, string dataMember)
            : this("", SystemFonts.DefaultFont, ContentAlignment.TopLeft, false, dataSource, dataMember)
        { }

        public xx_TextField(DataTable dataSource, string dataMember, Font font)
            : this("", font, ContentAlignment.TopLeft, false, dataSource, dataMember)
        { }

        public xx_TextField(DataTable dataSource, string dataMember, Font font, double x, double y)
            : this("", font, ContentAlignment.TopLeft, false, dataSource, dataMember, x, y)
        { }

        public xx_TextField(DataTable dataSource, string dataMember, ContentAlignment alignment)
            : this("", SystemFonts.DefaultFont, alignment, false, dataSource, dataMember)
        { }

        public xx_TextField(DataTable dataSource, string dataMember, bool border)
            : this("", SystemFonts.DefaultFont, ContentAlignment.TopLeft, border, dataSource, dataMember)
        { }

        public xx_TextField(DataTable dataSource, string dataMember, Font font, ContentAlignment alignment)
            : this("", font, alignment, false, dataSource, dataMember)
        { }


        public xx_TextField(DataTable dataSource, string dataMember, Font font, ContentAlignment alignment, bool border)
            : this("", font, alignment, border, dataSource, dataMember)
        { }

        /// <summary>
        /// Fields built without a position or size start at 0,0 with a width of 100 and a height of
        /// 10.
        /// </summary>
        public xx_TextField(string text, Font font, ContentAlignment alignment, bool border, DataTable dataSource, string dataMember)
            : this(text, font, alignment, border, dataSource, dataMember, 0, 0, 100, 10)
        { }

        public xx_TextField(string text, Font font, ContentAlignment alignment, bool border, DataTable dataSource, string dataMember, double x, double y)
            : this(text, font, alignment, border, dataSource, dataMember, x, y, 100, 10)
        { }

        /// <summary>
        /// The text entity is created only after the base constructor has run, so any base logic
        /// that runs during construction sees no entity yet.
        /// </summary>
        public xx_TextField(string text, Font font, ContentAlignment alignment, bool border, DataTable dataSource, string dataMember, double x, double y, double width, double height)
            : base(dataSource, dataMember, x, y, width, height)
        {
            // The final false argument to xx_GiText is passed for every field, and no constructor
            // lets a caller change it.
            GiText = new xx_GiText(text, font, alignment, border, false);
        }

        public string Text
        {
            get { return GiText.Text; }
            set { GiText.Text = value; }
        }

        public Font Font
        {
            get { return GiText.Font; }
            set { GiText.Font = value; }
        }

        public ContentAlignment Alignment
        {
            get { return GiText.Alignment; }
            set { GiText.Alignment = value; }
        }

        public override xx_GePoint3d Location
        {
            get { return GiText.Location; }
            set { GiText.Location = value; }
        }

        public override xx_GeRectangle Bounds
        {
            get { return GiText.Bounds; }
            set { GiText.Bounds = value; }
        }

        protected xx_GiText GiText
        {
            // The entity is created on first access if none exists; if GiEntity holds some other
            // type, the as cast yields null.
            get { if (GiEntity == null) { GiEntity = new xx_GiText(); } return GiEntity as xx_GiText; }
            set { GiEntity = value; }
        }

        public override void OnPaint(xx_DrawableObjectDrawInfo e)
        {
            // The text is refreshed before the base paints, so the drawing shows the current row's
            // value and not the text from the previous paint.
            SetText();
            base.OnPaint(e);
        }

        protected virtual void SetText()
        {
            // A null or DBNull value leaves Text unchanged, so a field bound to an empty column
            // shows whatever it showed last, or its constructor text.
            if (IsDataBound && DataRowValue != null && DataRowValue != DBNull.Value)
            {
                Text = DataRowValue.ToString();
            }
        }

        public override xx_GeMatrix3d Measure(Graphics g)
        {
            // The text's border is measured with the caller's Graphics so that font metrics match
            // the actual drawing surface.
            xx_GeRectangle border = GiText.GetBorder(new xx_GraphicsWrapper(g));

            // If there is no border or CanGrow is off, the stored heights stay as they are.
            if (border != null && CanGrow)
            {
                // All three heights are set to exactly the text height, which can also shrink
                // them; for example, a text height of 24 makes the field, its column and its
                // section 24 high.
                Bounds.Height = border.Height;
                Column.Section.Bounds.Height = border.Height;
                Column.Bounds.Height = border.Height;
            }

            // The base measure runs after the height change, so its matrix reflects the adjusted
            // bounds.
            return base.Measure(g);
        }
    }
}
