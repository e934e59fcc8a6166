/*
 * Defines a tool strip button that stands for one xx_View value and, when constructed, picks its
 * image, name, tooltip and view matrix for that view. Each named case builds three vectors, vDir,
 * uDir and normal, as mutually perpendicular unit vectors by normalizing and taking cross
 * products. It then passes them, together with a fixed set of source axes, to
 * xx_GeMatrix3d.AlignCoordinateSystem. The owning xx_ViewToolStrip reads Type to find the button
 * for a view. It copies ViewMatrix into the preview scene when that button is chosen.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_ViewToolStripButton:ToolStripButton
    {
        /// <summary>
        /// 视图类型
        /// </summary>
        private xx_View m_type;

        /// <summary>
        /// 视图变换矩阵
        /// </summary>
        private xx_GeMatrix3d m_viewMatrix;

        /// <summary>
        /// 视图类型
        /// </summary>
        public xx_View Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// 视图变换矩阵
        /// </summary>
        public xx_GeMatrix3d ViewMatrix
        {
            get { return m_viewMatrix; }
            set { m_viewMatrix = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public xx_ViewToolStripButton() : this(xx_View.Top)
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="type">类型</param>
        public xx_ViewToolStripButton(xx_View type)
        {
            m_type = type;
            // Only the image is drawn; the view's name reaches the user through ToolTipText.
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            //设置默认的映射矩阵
            //x->x,y->y,z->z
            xx_GeVector3d normal = xx_GeVector3d.kXAxis;
            xx_GeVector3d uDir = xx_GeVector3d.kYAxis;
            xx_GeVector3d vDir = xx_GeVector3d.kZAxis;
            // Every named case passes the target axes in the order normal, vDir, uDir, with some
            // negated. Top, Bottom and the four side views use source axes (1,0,0), (0,0,1),
            // (0,1,0). The four diagonal views use (1,0,0), (0,1,0), (0,0,1).
            switch (type)
            {
                case xx_View.Top:
                    // vDir is fixed, and uDir and normal are derived from it. Taking CrossProduct
                    // as the usual a × b, (0,0,1) × (1,0,0) = (0,1,0) for uDir, then (0,1,0) ×
                    // (0,0,1) = (1,0,0) for normal. The target axes (1,0,0), (0,0,1), (0,1,0)
                    // therefore equal the source axes.
                    vDir = new xx_GeVector3d(0, 0, 1);
                    vDir = vDir.Normalize();
                    normal = xx_GeVector3d.kXAxis;
                    uDir = vDir.CrossProduct(normal);
                    uDir = uDir.Normalize();
                    // Recomputing normal as uDir × vDir makes all three vectors mutually
                    // perpendicular, because uDir was already taken perpendicular to vDir.
                    normal = uDir.CrossProduct(vDir);
                    this.Image = xx_Translate.Images.ViewTop16x16;
                    this.Name = "ButtonTop";
                    this.ToolTipText = "Top";

                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 vDir,
                                                                 uDir);
                    break;
                case xx_View.Bottom:
                    // Same steps with vDir reversed: (0,0,-1) × (1,0,0) = (0,-1,0) for uDir, then
                    // (0,-1,0) × (0,0,-1) = (1,0,0) for normal. This gives target axes (1,0,0),
                    // (0,0,-1), (0,-1,0).
                    vDir = new xx_GeVector3d(0, 0, -1);
                    vDir = vDir.Normalize();
                    normal = xx_GeVector3d.kXAxis;
                    uDir = vDir.CrossProduct(normal);
                    uDir = uDir.Normalize();
                    normal = uDir.CrossProduct(vDir);
                    this.Image = xx_Translate.Images.ViewBottom16x16;
                    this.Name = "ButtonBottom";
                    this.ToolTipText = "Bottom";

                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 vDir,
                                                                 uDir);
                    break;
                 case xx_View.Front:
                    // The four side views fix uDir, take vDir as the y axis and derive normal as
                    // uDir × vDir. Here (0,0,-1) × (0,1,0) = (1,0,0), so the target axes are
                    // (1,0,0), (0,1,0), (0,0,-1).
                    uDir = new xx_GeVector3d(0, 0, -1);
                    uDir = uDir.Normalize();
                    vDir = xx_GeVector3d.kYAxis;
                    normal = uDir.CrossProduct(vDir);
                    normal = normal.Normalize();
                    this.Image = xx_Translate.Images.ViewFront16x16;
                    this.Name = "ButtonFront";
                    this.ToolTipText = "Front";

                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 vDir,
                                                                 uDir);
                    break;
                case xx_View.Back:
                    // (0,0,1) × (0,1,0) = (-1,0,0), giving target axes (-1,0,0), (0,1,0), (0,0,1).
                    uDir = new xx_GeVector3d(0, 0, 1);
                    uDir = uDir.Normalize();
                    vDir = xx_GeVector3d.kYAxis;
                    normal = uDir.CrossProduct(vDir);
                    normal = normal.Normalize();
                    this.Image = xx_Translate.Images.ViewBack16x16;
                    this.Name = "ButtonBack";
                    this.ToolTipText = "Back";

                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 vDir,
                                                                 uDir);
                    break;
                case xx_View.Left:
                    // (-1,0,0) × (0,1,0) = (0,0,-1), giving target axes (0,0,-1), (0,1,0),
                    // (-1,0,0).
                    uDir = new xx_GeVector3d(-1, 0, 0);
                    uDir = uDir.Normalize();
                    vDir = xx_GeVector3d.kYAxis;
                    normal = uDir.CrossProduct(vDir);
                    normal = normal.Normalize();
                    this.Image = xx_Translate.Images.ViewLeft16x16;
                    this.Name = "ButtonLeft";
                    this.ToolTipText = "Left";

                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 vDir,
                                                                 uDir);
                    break;
                case xx_View.Right:
                    // (1,0,0) × (0,1,0) = (0,0,1), giving target axes (0,0,1), (0,1,0), (1,0,0).
                    uDir = new xx_GeVector3d(1, 0, 0);
                    uDir = uDir.Normalize();
                    vDir = xx_GeVector3d.kYAxis;
                    normal = uDir.CrossProduct(vDir);
                    normal = normal.Normalize();
                    this.Image = xx_Translate.Images.ViewRight16x16;
                    this.Name = "ButtonRight";
                    this.ToolTipText = "Right";

                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 vDir,
                                                                 uDir);
                    break;
                case xx_View.SE:
                    vDir = new xx_GeVector3d(-1, -1, -1);
                    vDir = new xx_GeVector3d(1, 1, -1);
                    vDir = vDir.Normalize();
                    normal = xx_GeVector3d.kXAxis;
                    // The minus applies to the whole cross product, since member access binds
                    // tighter than unary minus. x × (a,b,c) = (0,-c,b), and in all four diagonal
                    // cases vDir has y = 1 and z = -1, so uDir is (0,-1,-1)/√2 each time. Here
                    // normal = vDir × uDir = (-2,1,-1)/√6, already of unit length because vDir and
                    // uDir are perpendicular unit vectors.
                    uDir = -normal.CrossProduct(vDir);
                    uDir = uDir.Normalize();
                    normal = vDir.CrossProduct(uDir);
                    this.Image = xx_Translate.Images.ViewNE16x16;
                    this.Name = "ButtonSE";
                    this.ToolTipText = "SE";

                    // Pairs the source x, y and z axes with -normal = (2,-1,1)/√6, vDir =
                    // (1,1,-1)/√3 and -uDir = (0,1,1)/√2.
                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 -normal,
                                                                 vDir,
                                                                 -uDir);
                    break;
                case xx_View.SW:
                    vDir = new xx_GeVector3d(-1, 1, -1);
                    vDir = vDir.Normalize();
                    normal = xx_GeVector3d.kXAxis;
                    // x × (-1,1,-1) = (0,1,1), so uDir = (0,-1,-1)/√2 again, and normal = vDir ×
                    // uDir = (-2,-1,1)/√6.
                    uDir = -normal.CrossProduct(vDir);
                    uDir = uDir.Normalize();
                    normal = vDir.CrossProduct(uDir);
                    this.Image = xx_Translate.Images.ViewNW16x16;
                    this.Name = "ButtonSW";
                    this.ToolTipText = "SW";

                    // Pairs the source axes with -normal = (2,1,-1)/√6, vDir = (-1,1,-1)/√3 and
                    // -uDir = (0,1,1)/√2.
                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 -normal,
                                                                 vDir,
                                                                 -uDir);
                    break;
                case xx_View.NE:
                    // The vectors come out as in the SW case: uDir = (0,-1,-1)/√2 and normal =
                    // (-2,-1,1)/√6. Only the signs in the matrix call differ.
                    vDir = new xx_GeVector3d(-1, 1, -1);
                    vDir = vDir.Normalize();
                    normal = xx_GeVector3d.kXAxis;
                    uDir = -normal.CrossProduct(vDir);
                    uDir = uDir.Normalize();
                    normal = vDir.CrossProduct(uDir);
                    this.Image = xx_Translate.Images.ViewSE16x16;
                    this.Name = "ButtonNE";
                    this.ToolTipText = "NE";

                    // Unlike SE and SW, normal is passed as is while vDir and uDir are negated.
                    // This gives target axes (-2,-1,1)/√6, (1,-1,1)/√3, (0,1,1)/√2.
                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 -vDir,
                                                                 -uDir);
                    break;
                case xx_View.NW:
                    // Same vDir as the SE case, so uDir = (0,-1,-1)/√2 and normal = (-2,1,-1)/√6.
                    vDir = new xx_GeVector3d(1, 1, -1);
                    vDir = vDir.Normalize();
                    normal = xx_GeVector3d.kXAxis;
                    uDir = -normal.CrossProduct(vDir);
                    uDir = uDir.Normalize();
                    normal = vDir.CrossProduct(uDir);
                    this.Image = xx_Translate.Images.ViewSW16x16;
                    this.Name = "ButtonNW";
                    this.ToolTipText = "NW";

                    // Paired as normal, -vDir, -uDir, giving target axes (-2,1,-1)/√6,
                    // (-1,-1,1)/√3, (0,1,1)/√2.
                    m_viewMatrix = xx_GeMatrix3d.AlignCoordinateSystem(new xx_GePoint3d(0, 0, 0),
                                                                 new xx_GeVector3d(1, 0, 0),
                                                                 new xx_GeVector3d(0, 1, 0),
                                                                 new xx_GeVector3d(0, 0, 1),
                                                                 new xx_GePoint3d(0, 0, 0),
                                                                 normal,
                                                                 -vDir,
                                                                 -uDir);
                    break;
                // Any other value, such as a combination of flags, gets no image, name, tooltip or
                // matrix from this constructor.
                default:
                    break;
            }  
        }
    }
}
