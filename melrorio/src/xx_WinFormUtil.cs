using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace melrorio
{
    public static class xx_WinFormUtil
    {
        public static bool IsOnScreen(int x, int y)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(x, y))
                {
                    return true;
                }
            }
            return false;
        }

        public static void ReplaceCharWidthDecimalChar(Control control, Message m)
        {
            const int WM_CHAR = 0x0102;
            xx_User32.MSG msg = new xx_User32.MSG();
            while (xx_User32.PeekMessage(ref msg, new HandleRef(control, m.HWnd), WM_CHAR, WM_CHAR, 1))
            {
            }
            foreach (char c in Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                xx_User32.PostMessage(m.HWnd, WM_CHAR, c, m.LParam.ToInt32());
            }
        }

        public static void Embed(Control parent, Control child)
        {
            child.Dock = DockStyle.Fill;
            parent.Controls.Add(child);
        }

        public static void TableLayoutPanelInitColumnStyles(TableLayoutPanel panel, SizeType sizeType, float width)
        {
            panel.ColumnStyles.Clear();
            for (int i = 0; i < panel.ColumnCount; i++)
            {
                panel.ColumnStyles.Add(new ColumnStyle(sizeType, width));
            }
        }

        public static void TableLayoutPanelInitRowStyles(TableLayoutPanel panel, SizeType sizeType, float height)
        {
            panel.RowStyles.Clear();
            for (int i = 0; i < panel.RowCount; i++)
            {
                panel.RowStyles.Add(new RowStyle(sizeType, height));
            }
        }

        public static void InitTabOrder(Control control)
        {
            List<Control> children = new List<Control>();
            foreach (Control child in control.Controls)
            {
                children.Add(child);
            }
            children.Sort(delegate(Control a, Control b)
            {
                int result = a.Top.CompareTo(b.Top);
                return result != 0 ? result : a.Left.CompareTo(b.Left);
            });
            for (int i = 0; i < children.Count; i++)
            {
                children[i].TabIndex = i;
                InitTabOrder(children[i]);
            }
        }

        public static void PrefixLabelText(Label label)
        {
            if (label.Image != null)
            {
                label.ImageAlign = ContentAlignment.MiddleLeft;
                label.TextAlign = ContentAlignment.MiddleLeft;
                int spaceWidth = Math.Max(1, TextRenderer.MeasureText("  ", label.Font).Width - TextRenderer.MeasureText(" ", label.Font).Width);
                label.Text = new string(' ', label.Image.Width / spaceWidth + 1) + label.Text.TrimStart();
            }
        }

        public static T GetParent<T>(Control control) where T : Control
        {
            Control parent = control != null ? control.Parent : null;
            while (parent != null && !(parent is T))
            {
                parent = parent.Parent;
            }
            return parent as T;
        }
    }
}
