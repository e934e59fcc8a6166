namespace melrorio.VersionCheck
{
    // handler for version status
    /// <summary>
    /// When the version status change, this event is generated
    /// </summary>
    /// <param name="sender">The version instance generates this event</param>
    /// <param name="e">The arguments that was passed in</param>
    public delegate void VersionStatusChangedEventHandler(object sender, VersionStatusChangedEventArgs e);
}
