namespace melrorio.Settings
{
    // interface to get the Section Name
    /// <summary>
    /// Represents a setting object that has section.
    /// 
    /// This interface gets implemented when you deal with setting objects and
    /// need to identify them as a section.
    /// </summary>
    public interface xx_ISectionName
    {
        /// <summary>
        /// Identify the setting domain
        /// </summary>
        string SectionName { get; set; }
    }
}
