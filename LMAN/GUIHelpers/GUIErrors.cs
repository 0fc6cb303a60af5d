namespace LMAN.GUIHelpers
{
    /// <summary>
    /// The warning that the main window's status label shows; kept in the label's Tag.
    /// </summary>
    public enum GUIErrors
    {
        NoSourceFind,
        MACAddressWarning,
    }
}
