/*
 * Builds a tool strip of xx_ViewToolStripButton items from a set of view flags and uses the
 * checked button to track the current view. A click or an assignment to View clears the checks,
 * checks the chosen button and copies its ViewMatrix into the attached preview control's
 * Scene.Matrix. A click also calls ZoomExtents on that control. The scene is changed only after
 * PreviewControl has been set, so the control should be attached before the strip is used.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace melrorio.Components
{  
    public class xx_ViewToolStrip : ToolStrip 
    {
        /// <summary>
        /// 预览控件
        /// </summary>
        private xx_GiViewport m_previewControl;

        /// <summary>
        /// 预览控件
        /// </summary>
        public xx_GiViewport PreviewControl
        {
            get { return m_previewControl; }
            set { m_previewControl = value; }
        }

        /// <summary>
        /// 视图类型属性
        /// </summary>
        public xx_View View
        {
            // Scans every item and returns the Type of the last checked view button. If no view
            // button is checked, or the strip has none, the result stays Top. Example: with only
            // Front checked, the loop ends with viewType = Front.
            get
            {
                xx_View viewType = xx_View.Top;
                if (Items != null)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        xx_ViewToolStripButton button = Items[i] as xx_ViewToolStripButton;
                        if (button != null && button.Checked)
                        {
                            viewType = button.Type;
                        }
                    }
                }
                return viewType;
            }

            // Unchecks each view button and rechecks any whose Type equals value. A value that
            // matches no button leaves every view button unchecked. The matrix is copied only when
            // a preview control is attached and the button's ViewMatrix is non-null, and unlike a
            // click this path makes no ZoomExtents call.
            set
            {
                if (Items != null)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        xx_ViewToolStripButton button = Items[i] as xx_ViewToolStripButton;
                        if (button != null)
                        {
                            button.Checked = false;
                            if (button.Type == value)
                            {
                                button.Checked = true;
                                if (m_previewControl != null && button.ViewMatrix != null)
                                {
                                    m_previewControl.Scene.Matrix = button.ViewMatrix;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public xx_ViewToolStrip() : this(xx_View.Top | xx_View.Bottom | xx_View.Left | xx_View.Right | xx_View.Front | xx_View.Back | xx_View.SW | xx_View.SE | xx_View.NE | xx_View.NW)
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="views">视图类型</param>
        public xx_ViewToolStrip(xx_View views)
        {
            m_previewControl = null;
            // Each flag is tested separately, so buttons are always added in this fixed order,
            // whatever order the flags are combined in. For views = Front | Top the strip gets
            // Top, then Front. A flag not present in views adds no button.
            if ((xx_View.Top & views) == xx_View.Top)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.Top));
            }
            if ((xx_View.Bottom & views) == xx_View.Bottom)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.Bottom));
            }
            if ((xx_View.Left & views) == xx_View.Left)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.Left));
            }
            if ((xx_View.Right & views) == xx_View.Right)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.Right));
            }
            if ((xx_View.Front & views) == xx_View.Front)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.Front));
            }
            if ((xx_View.Back & views) == xx_View.Back)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.Back));
            }
            if ((xx_View.SW & views) == xx_View.SW)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.SW));
            }
            if ((xx_View.SE & views) == xx_View.SE)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.SE));
            }
            if ((xx_View.NE & views) == xx_View.NE)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.NE));
            }
            if ((xx_View.NW & views) == xx_View.NW)
            {
                this.Items.Add(new xx_ViewToolStripButton(xx_View.NW));
            }
            // The handler is attached once here and removed again in Dispose.
            this.ItemClicked += new ToolStripItemClickedEventHandler(xx_ViewToolStrip_ItemClicked);
        }
        
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same method and target compares equal to the one added in the
            // constructor, so this removes that subscription.
            this.ItemClicked -= new ToolStripItemClickedEventHandler(xx_ViewToolStrip_ItemClicked);
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// 响应工具条上按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">事件参数</param>
        private void xx_ViewToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // This first pass clears Checked on every ToolStripButton of the sender, including
            // buttons that are not view buttons.
            if (sender != null)
            {
                xx_ViewToolStrip viewToolStrip = sender as xx_ViewToolStrip;
                if (viewToolStrip != null)
                {
                    for (int i = 0; i < viewToolStrip.Items.Count; i++)
                    {
                        ToolStripButton button = viewToolStrip.Items[i] as ToolStripButton;
                        if (button != null)
                        {
                            button.Checked = false;
                        }
                    }
                }
                // If the clicked item is not a view button, or no preview control is attached,
                // nothing is rechecked, and the strip is left with no checked button.
                xx_ViewToolStripButton viewButton = (e.ClickedItem as xx_ViewToolStripButton);
                if (viewButton != null && m_previewControl != null)
                {
                    viewButton.Checked = true;
                    m_previewControl.Scene.Matrix = viewButton.ViewMatrix;
                    // Only the click path zooms; the View setter has no such call.
                    m_previewControl.ZoomExtents();
                }
            }
        }
    }
}
