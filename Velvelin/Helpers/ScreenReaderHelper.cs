/*
 * Sends text to MAUI's SemanticScreenReader for an active screen reader to speak.
 */
namespace Velvelin.Helpers;

public static class ScreenReaderHelper
{
    public static void Announce(string text)
    {
        Microsoft.Maui.Accessibility.SemanticScreenReader.Announce(text);
    }
}
