namespace NortaRio.Core.Dialogs.Enums
{
    /// <summary>
    /// Style of a message popup: sets its background colour and its icon.
    /// </summary>
    public enum PopupMessageStyle
    {
        Success,
        Warning,
        Error
    }
}
