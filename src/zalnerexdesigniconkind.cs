namespace NortaRio.Core.Controls
{
    /// <summary>
    /// Shapes that a PackIcon can draw.
    /// </summary>
    public enum ZalnerexDesignIconKind
    {
        CheckMark,
        Warning,
        CrestPopupMessage
    }
}
