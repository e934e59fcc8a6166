/*
 * Represents a field that paints a scene scaled and centred into its drawn bounds. When the field
 * is bound, the scene is taken from the current row's value on every paint. Before the Paint
 * event, the scene gets a graphics wrapper, a pan matrix that centres its extents on DrawBounds,
 * and a scale that fits e.Bounds. The scene is drawn after the base painting. Matrix is kept in
 * this class's own field instead of being forwarded to GiEntity.
 */
using System.Data;

namespace melrorio.Reports
{
    public class xx_SceneField : xx_Field
    {
        private xx_GiScene m_scene;
        private xx_GeMatrix3d m_matrix;
        //========================================================================
        public xx_SceneField(xx_GiScene scene)
            : this(null, "")
        {
            // The chained constructor sets the scene to null and the size to 100 by 25. The scene
            // and a square 100 by 100 size are applied afterwards.
            m_scene = scene;
            Bounds.Width = 100;
            Bounds.Height = 100;
        }
        public xx_SceneField(DataTable dataSource, string dataMember)
            : base(dataSource, dataMember)
        {
            m_scene = null;
            Bounds.Width = 100;
            Bounds.Height = 100;
        }
        //========================================================================
        public override void OnPaint(xx_DrawableObjectDrawInfo e)
        {
            // Binding replaces any scene assigned through Scene, including with null when the cell
            // does not hold a scene.
            if (this.IsDataBound)
            {
                m_scene = this.DataRowValue as xx_GiScene;
            }
            if (m_scene != null)
            {
                m_scene.Graphics = new xx_GraphicsWrapper(e.Graphics);
                xx_GeRectangle sceneBounds = m_scene.GetGeExtents().ToGeRectangle();
                // Both the pan matrix and the scale are derived from the scene's current extents.
                // They are recomputed on every paint, so they follow changes to the scene or to
                // the field's position.
                m_scene.PanMatrix = m_scene.GetCenterMatrix(sceneBounds, this.DrawBounds);
                m_scene.Scale = m_scene.GetScaleInfo(sceneBounds, e.Bounds);
            }
            base.OnPaint(e);
            // The scene is drawn even when a Paint handler set Drawed. That flag only affects the
            // base field's entity drawing.
            if (m_scene != null)
            {
                m_scene.Draw();
            }
        }
        //========================================================================
        public xx_GiScene Scene { get { return m_scene; } set { m_scene = value; } }
        public override xx_GeMatrix3d Matrix { get { return m_matrix; } set { m_matrix = value; } }
    }
}
