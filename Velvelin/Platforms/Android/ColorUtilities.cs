/*
 * Builds a ColorStateList giving one color to the pressed, active, focused, hovered and selected
 * states, plus an optional fallback color for all other states.
 */
using Android.Content.Res;
using Android.Graphics;

namespace Velvelin.Platforms.Android;

public static class ColorUtilities
{
    public static ColorStateList CreateTintColorStateList(Color stateColor, Color? defaultColor = null)
    {
        // Define the state sets
        int[][] states =
        [
            new[] { global::Android.Resource.Attribute.StatePressed },                   // Pressed
            new[] { global::Android.Resource.Attribute.StateActive },                    // Active
            new[] { global::Android.Resource.Attribute.StateFocused },                   // Focused
            new[] { global::Android.Resource.Attribute.StateHovered },                   // Hovered
            new[] { global::Android.Resource.Attribute.StateSelected },                  // Selected
            .. defaultColor.HasValue ? new[] { System.Array.Empty<int>() } : []          // Default
        ];

        // Create the colors array
        var colors = new int[states.Length];

        // With a default there are six entries, so indices 0 to 4 get stateColor and index 5 is
        // kept for the fallback.
        for (var i = 0; i < (defaultColor.HasValue ? colors.Length - 1 : colors.Length); i++)
        {
            colors[i] = stateColor;
        }

        if (defaultColor.HasValue)
        {
            // The empty state set matches any state and the first match wins, so the fallback must
            // stay last.
            colors[colors.Length - 1] = defaultColor.Value;
        }

        // Create the ColorStateList
        return new ColorStateList(states, colors);
    }
}
