/*
 * Carries the context that one object needs while it is drawn on the current page: the object
 * itself, the PrintPageEventArgs that supply Graphics, and a Drawed flag. Paint handlers set the
 * flag to stop the default drawing that follows. Each new info starts with Drawed false, and
 * chained infos share the page arguments of the info they come from.
 */
using System.Drawing.Printing;
using System.Drawing;

namespace melrorio.Reports
{
    public class xx_DrawableObjectDrawInfo
    {
        private bool m_drawed;
        private xx_DrawableObject m_drawableObject;
        private PrintPageEventArgs m_printPageArguments;
        //========================================================================
        public PrintPageEventArgs PrintPageArguments { get { return m_printPageArguments; } set { m_printPageArguments = value; } }
        //========================================================================
        public xx_DrawableObjectDrawInfo(xx_DrawableObject drawableObject, PrintPageEventArgs printPageArguments)
        {
            m_drawableObject = drawableObject;
            m_printPageArguments = printPageArguments;
            m_drawed = false;
        }
        /// <summary>
        /// Used to pass the same page from a parent to a child object. Only the page arguments are
        /// carried over; the Drawed flag is not.
        /// </summary>
        public xx_DrawableObjectDrawInfo(xx_DrawableObject drawableObject, xx_DrawableObjectDrawInfo prevDrawInfo)
            : this(drawableObject, prevDrawInfo.m_printPageArguments)
        {

        }
        public Graphics Graphics { get { return m_printPageArguments.Graphics; } }
        //========================================================================
        public bool Drawed { get { return m_drawed; } set { m_drawed = value; } }
        public xx_DrawableObject DrawableObject { get { return m_drawableObject; } }
        /// <summary>
        /// Reads the object's DrawBounds on every access, so the value reflects the matrix that
        /// Draw stored most recently.
        /// </summary>
        public xx_GeRectangle Bounds { get { return this.m_drawableObject.DrawBounds; } }
    }
}
