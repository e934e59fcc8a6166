using System.Data.SqlClient;
using System.Windows.Forms;

namespace melrorio
{
    public class xx_GlobalInfo
    {
        private static xx_GlobalInfo m_activeInstance = new xx_GlobalInfo();
        private SqlConnection m_sqlConnection;

        public static xx_GlobalInfo ActiveInstance
        {
            get { return m_activeInstance; }
        }

        public string ApplicationName
        {
            get { return Application.ProductName; }
        }

        public SqlConnection SqlConnection
        {
            get { return m_sqlConnection; }
            set { m_sqlConnection = value; }
        }
    }
}
