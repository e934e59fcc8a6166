using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;

namespace melrorio.Reports
{
    /// <summary>
    /// Represent a report email information
    /// </summary>
    public interface xx_IReportMailInfo
    {
        /// <summary>
        /// Gets report mail subject
        /// </summary>
        string Subject { get; }

        /// <summary>
        /// Gets report email message
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Gets report email sender
        /// </summary>
        string EmailFrom { get; }

        /// <summary>
        /// Gets report email recipient
        /// </summary>
        string EmailTo { get; }

        /// <summary>
        /// Gets report email carbon copy recipients
        /// </summary>
        string[] EmailCc { get; }

        /// <summary>
        /// Gets report email blind carbon copy
        /// </summary>
        string[] EmailBcc { get; }

        /// <summary>
        /// Gets report email attachment filename
        /// </summary>
        string AttachmentName { get; }

        /// <summary>
        /// Gets report email culture information
        /// </summary>
        CultureInfo CultureInfo { get; }

        /// <summary>
        /// Gets report email keywords
        /// </summary>
        Dictionary<string, object> Keywords { get; }

        /// <summary>
        /// Gets report template directory
        /// </summary>
        string TemplateDirectory { get; }
    }
}
