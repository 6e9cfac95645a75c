namespace Velvelin.Resources;

public static class Colors
{
    /// <summary>
    /// Each read looks the key up again, so no value is cached. Before Application.Current is set,
    /// every property returns black.
    /// </summary>
    public static Color Primary => GetColor("Primary");

    public static Color PrimaryDark => GetColor("PrimaryDark");

    public static Color Secondary => GetColor("Secondary");

    public static Color LightGray => GetColor("LightGray");

    public static Color LightBluishGray => GetColor("LightBluishGray");

    public static Color Blue => GetColor("Blue");

    public static Color Purple => GetColor("Purple");

    /// <summary>
    /// Retrieves a color from the application's resource dictionary based on the provided key.
    /// </summary>
    /// <param name="colorName">The name of the color to retrieve.</param>
    /// <returns>The color associated with the given key, or black if it is missing or not a color.</returns>
    private static Color GetColor(string colorName)
    {
        // Resources must be accessed (by key) at any time after the main app (App) has been loaded.
        return Application.Current?.Resources.TryGetValue(colorName, out var resource) == true
            ? resource as Color ?? Color.FromRgb(0, 0, 0)
            : Color.FromRgb(0, 0, 0);
    }
}
