namespace melrorio.Settings.Legacy
{
    /// <summary>
    /// xx_Ini file's edit mode.
    /// </summary>
    public enum xx_IniEditMode
    {
        /// <summary>
        /// Global INI file, applied to all project
        /// </summary>
        Global = 0,

        /// <summary>
        /// Project INI file, only applied to the project when loaded
        /// </summary>
        Project = 1
    }
}
