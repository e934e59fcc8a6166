/*
 * Holds no data or behavior; its constructor only calls the base constructor.
 */
using System.Windows.Forms;

namespace melrorio
{
    public class xx_BaseFormFilterInfo
    {
        public xx_BaseFormFilterInfo()
            : base()
        {
        }
    }
}
