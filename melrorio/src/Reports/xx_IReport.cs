using System.Linq;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using melrorio.Settings;
using melrorio.Settings.Legacy;

namespace melrorio.Reports
{
    /// <summary>
    /// Represents the Reports' basic properties and methods
    /// </summary>
    public interface xx_IReport
    {
        /// <summary>
        /// Print Report
        /// </summary>
        /// <param name="pageSettings"></param>
        void Print(PageSettings pageSettings);

        /// <summary>
        /// Gets True if report has the given parameter
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <returns></returns>
        bool HasParameter(string name);

        /// <summary>
        /// Sets specified parameter value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        void SetParameterValue(string name, object val);

        /// <summary>
        /// Load parameter values from settings
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="section"></param>
        void LoadParametersFromSettings(xx_Settings settings, string section);

        /// <summary>
        /// Sets the datatable source
        /// </summary>
        void SetDataSource(DataTable dataTable);

        /// <summary>
        /// Set the dataset source
        /// </summary>
        /// <param name="dataSet"></param>
        void SetDataSource(DataSet dataSet);
    }
}
