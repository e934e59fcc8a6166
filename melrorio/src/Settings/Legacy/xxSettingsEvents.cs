namespace melrorio.Settings.Legacy
{
    /// <summary>
    /// Implementation of the Settings Factory Event Handler
    /// </summary>
    /// <param name="sender">Event Sender</param>
    /// <param name="e">Event Argument</param>
    public delegate void xx_SettingsFactoryEventHandler(object sender, xx_SettingsFactoryEventArgs e);
}
