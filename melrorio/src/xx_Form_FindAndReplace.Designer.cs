#pragma warning disable 1591, 1573, 0414, 0169, 1587

namespace melrorio
{
    public partial class xx_FindDialog
    {
        private bool _DoNotFilterOn;

    }
}
