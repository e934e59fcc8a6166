using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using melrorio;
using melrorio.Settings.Legacy;

namespace ZenriRel.Revit
{
    /// <summary>
    /// The slab layout of a floor: manufacturer, type, thickness and width from the manufacturer's catalog,
    /// layout side and direction angle, over the floor's contour, recesses and the other floors' contours.
    /// </summary>
    public class RevitFloorContourUi : Form
    {
        private ContourViewport m_viewport = new ContourViewport();
        private ComboBox m_manufacturer = new ComboBox();
        private ComboBox m_type = new ComboBox();
        private ComboBox m_thickness = new ComboBox();
        private ComboBox m_width = new ComboBox();
        private ComboBox m_layoutSide = new ComboBox();
        private NumericUpDown m_angle = new NumericUpDown();
        private List<string[]> m_sections = new List<string[]>();
        private bool m_thicknessGiven;

        public RevitFloorContourUi()
        {
            Text = Resource.Translate.FloorType;
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Right, Width = 260, ColumnCount = 2, Padding = new Padding(6) };
            m_angle.Minimum = -720;
            m_angle.Maximum = 720;
            m_angle.DecimalPlaces = 1;
            m_layoutSide.Items.AddRange(new object[] { Resource.Translate.LeftToRight, Resource.Translate.RightToLeft, Resource.Translate.Middle, Resource.Translate.MiddlePlate });
            m_layoutSide.SelectedIndex = 0;
            string[] labels = { Resource.Translate.Catalog, Resource.Translate.Type, Resource.Translate.Thickness, Resource.Translate.Width, Resource.Translate.Direction, Resource.Translate.Angle };
            Control[] inputs = { m_manufacturer, m_type, m_thickness, m_width, m_layoutSide, m_angle };
            for (int i = 0; i < inputs.Length; i++)
            {
                panel.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                inputs[i].Dock = DockStyle.Fill;
                panel.Controls.Add(inputs[i], 1, i);
                ComboBox combo = inputs[i] as ComboBox;
                if (combo != null)
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            Button ok = new Button { Text = Resource.Translate.Ok, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = Resource.Translate.Cancel, DialogResult = DialogResult.Cancel };
            panel.Controls.Add(ok, 0, inputs.Length);
            panel.Controls.Add(cancel, 1, inputs.Length);
            AcceptButton = ok;
            CancelButton = cancel;
            m_viewport.Dock = DockStyle.Fill;
            Controls.Add(m_viewport);
            Controls.Add(panel);

            m_manufacturer.SelectedIndexChanged += (s, e) => ReadCatalog();
            m_type.SelectedIndexChanged += (s, e) => Fill(m_thickness, m_sections.Where(c => c[0] == SelectedType).Select(c => c[1]));
            m_thickness.SelectedIndexChanged += (s, e) => Fill(m_width, m_sections.Where(c => c[0] == SelectedType && c[1] == SelectedThickness).Select(c => c[2]));
            m_angle.ValueChanged += (s, e) => { if (Visible) Draw(); };
            Fill(m_manufacturer, Utilities.GetManufacturers());
        }

        public List<XYZ> Contour { get; set; }
        public List<List<XYZ>> Recesses { get; set; }
        public List<List<XYZ>> OtherContours { get; set; }
        public double FloorCoreThickness { get; set; }

        public string SelectedManufacturer
        {
            get { return m_manufacturer.Text; }
            set { Select(m_manufacturer, value); }
        }

        public string SelectedType
        {
            get { return m_type.Text; }
            set { Select(m_type, value); }
        }

        public string SelectedThickness
        {
            get { return m_thickness.Text; }
            set { m_thicknessGiven = !string.IsNullOrEmpty(value); Select(m_thickness, value); }
        }

        public string SelectedWidth
        {
            get { return m_width.Text; }
            set { Select(m_width, value); }
        }

        public CreateFloorPartsCmd.LayoutSide SelectedDirection
        {
            get { return (CreateFloorPartsCmd.LayoutSide)m_layoutSide.SelectedIndex; }
            set { m_layoutSide.SelectedIndex = (int)value; }
        }

        /// <summary>The direction of the slabs in radians.</summary>
        public double DirectionAngle
        {
            get { return (double)m_angle.Value * Math.PI / 180.0; }
            set { m_angle.Value = (decimal)Math.Round(value * 180.0 / Math.PI, 1); }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!m_thicknessGiven)
                Select(m_thickness, FloorCoreThickness.ToString("0", CultureInfo.InvariantCulture));
            Draw();
        }

        /// <summary>
        /// The type-thickness-width sections of the manufacturer's catalog that name a side section family.
        /// </summary>
        private void ReadCatalog()
        {
            m_sections.Clear();
            string fileName = Utilities.GetManufacturerINIFileName(SelectedManufacturer);
            if (!string.IsNullOrEmpty(fileName))
            {
                xx_IniEdit catalog = new xx_IniEdit(fileName);
                if (catalog.Open())
                {
                    foreach (string key in catalog.GetWcString("[*]SideSectionFamily", false).Keys)
                    {
                        string section = key.Substring(1, key.IndexOf(']') - 1);
                        int width = section.LastIndexOf('-');
                        int thickness = width > 0 ? section.LastIndexOf('-', width - 1) : -1;
                        if (thickness > 0)
                            m_sections.Add(new[] { section.Substring(0, thickness), section.Substring(thickness + 1, width - thickness - 1), section.Substring(width + 1) });
                    }
                    catalog.Close();
                }
            }
            Fill(m_type, m_sections.Select(c => c[0]));
        }

        private static void Fill(ComboBox combo, IEnumerable<string> items)
        {
            combo.Items.Clear();
            combo.Items.AddRange(items.Distinct().Cast<object>().ToArray());
            combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;
            if (combo.Items.Count == 0)
                combo.Text = "";
        }

        private static void Select(ComboBox combo, string item)
        {
            int index = combo.Items.IndexOf(item ?? "");
            if (index >= 0)
                combo.SelectedIndex = index;
        }

        private void Draw()
        {
            m_viewport.Scene.Entities.Clear();
            foreach (List<XYZ> other in OtherContours ?? new List<List<XYZ>>())
                m_viewport.Scene.Entities.Add(new xx_GiPolyline(Points(other).Concat(Points(other).Take(1))) { Color = Color.Gray });
            if (Contour != null && Contour.Count > 0)
            {
                m_viewport.Scene.Entities.Add(new xx_GiPolygon(Points(Contour)) { ForeColor = Color.LightSteelBlue });
                foreach (List<XYZ> recess in Recesses ?? new List<List<XYZ>>())
                    m_viewport.Scene.Entities.Add(new xx_GiPolygon(Points(recess)) { ForeColor = BackColor });
                xx_GePoint3d center = new xx_GePoint3d(Points(Contour).Average(p => p.X), Points(Contour).Average(p => p.Y), 0);
                double length = Math.Max(Points(Contour).Max(p => p.X) - Points(Contour).Min(p => p.X), Points(Contour).Max(p => p.Y) - Points(Contour).Min(p => p.Y)) / 4;
                m_viewport.Scene.Entities.Add(new xx_GiLine(center, new xx_GePoint3d(center.X + length * Math.Cos(DirectionAngle), center.Y + length * Math.Sin(DirectionAngle), 0)) { Color = Color.Red });
            }
            m_viewport.ZoomExtents();
            m_viewport.Invalidate();
        }

        private static IEnumerable<xx_GePoint3d> Points(List<XYZ> points)
        {
            return points.Select(p => new xx_GePoint3d(p.X * CreateFloorPartsCmd.FEETTOMM, p.Y * CreateFloorPartsCmd.FEETTOMM, 0));
        }
    }
}
