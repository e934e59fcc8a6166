namespace melrorio.Reports
{
    /// <summary>
    /// The section of the report
    /// </summary>
    public enum xx_ReportSectionTypes
    {
        /// <summary>
        /// Header
        /// </summary>
        ReportHeader = 0,

        /// <summary>
        /// Page Heading
        /// </summary>
        PageHeader = 1,

        /// <summary>
        /// Detail
        /// </summary>
        Detail = 2,

        /// <summary>
        /// Report Footer
        /// </summary>
        ReportFooter = 3,

        /// <summary>
        /// Page Footer
        /// </summary>
        PageFooter = 4
    }
}
