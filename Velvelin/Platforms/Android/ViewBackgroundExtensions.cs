/*
 * Gives an Android view, or the items of a bottom navigation bar, a background with a ripple layer
 * under a focus-stroke layer. Both public methods pass their current drawable to one private
 * routine and assign its result back. That routine reuses the drawable when it is a LayerDrawable
 * built here earlier, which it recognizes by two layer ids, and otherwise builds a new one.
 * Because of the reuse, repeated calls recolor the existing layers instead of stacking new ones.
 */
using System.Diagnostics.CodeAnalysis;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Google.Android.Material.BottomNavigation;
using Velvelin.Controls;
using Color = Android.Graphics.Color;
using ContextExtensions = Microsoft.Maui.Platform.ContextExtensions;

namespace Velvelin.Platforms.Android
{
    public static class ViewBackgroundExtensions
    {
        /// <summary>
        /// These ids tag the ripple and stroke layers so a later call can find them again; they
        /// must stay distinct and match between the code that builds the drawable and the code that
        /// looks it up.
        /// </summary>
        const int ItemRippleId = 1001;
        const int ItemFocusStrokeId = 1002;
        
        /// <summary>
        /// Updates the background of an Android View to include both a focus ring and ripple effect.
        /// Creates a new LayerDrawable if one doesn't exist, or updates the existing one.
        /// </summary>
        public static void UpdateBackground(
            this global::Android.Views.View view,
            Color rippleColor,
            Color? focusStrokeColor = null)
        {
            UpdateBackground(
                view.Background,
                view.Context,
                rippleColor,
                focusStrokeColor,
                out var drawable);

            view.Background = drawable;
        }

        /// <summary>
        /// Updates the background of a BottomNavigationView item to include a focus ring and ripple effect.
        /// </summary>
        public static void UpdateItemBackground(
            this BottomNavigationView bottomNavigationView,
            Color rippleColor,
            Color? focusStrokeColor = null)
        {
            UpdateBackground(
                bottomNavigationView.ItemBackground,
                bottomNavigationView.Context,
                rippleColor,
                focusStrokeColor,
                out var drawable);

            bottomNavigationView.ItemBackground = drawable;
        }

        static void UpdateBackground(
            this Drawable? backgroundDrawable,
            Context context,
            Color rippleColor,
            Color? focusStrokeColor,
            out LayerDrawable background)
        {
            // A null background, or any background that is not this exact two-layer shape (such as
            // a plain color drawable), is replaced rather than wrapped, so its appearance is not
            // kept.
            if (!backgroundDrawable.TryGetFocusableItemBackground(
                out LayerDrawable? itemBackground,
                out RippleDrawable? itemRipple,
                out GradientDrawable? itemFocusStroke))
            {
                // The second argument is true only when no stroke color was passed.
                itemRipple = new RippleDrawable(
                    ColorUtilities.CreateRippleColorStateList(rippleColor, !focusStrokeColor.HasValue),
                    null,
                    null);

                itemFocusStroke = new GradientDrawable();
                // The stroke width is 4 density-independent units converted to pixels and
                // truncated by the int cast, e.g. 4 × 2.625 = 10.5 becomes 10 px; when no stroke
                // color is given, Transparent is used.
                itemFocusStroke.SetStroke(
                    (int)ContextExtensions.ToPixels(context, 4.0),
                    ColorUtilities.CreateFocusStrokeColorStateList(focusStrokeColor ?? Color.Transparent));

                // Layer 0 is the ripple and layer 1 the stroke; LayerDrawable draws later layers
                // on top, so the stroke is painted over the ripple.
                itemBackground = new LayerDrawable(
                    [
                        itemRipple,
                        itemFocusStroke
                    ]);

                itemBackground.SetId(0, ItemRippleId);
                itemBackground.SetId(1, ItemFocusStrokeId);
            }
            else
            {
                // The width is recomputed on reuse as well, so it follows the density of the
                // context passed in this time.
                itemRipple.SetColor(ColorUtilities.CreateRippleColorStateList(rippleColor, !focusStrokeColor.HasValue));
                itemFocusStroke.SetStroke(
                    (int)ContextExtensions.ToPixels(context, 4.0),
                    ColorUtilities.CreateFocusStrokeColorStateList(focusStrokeColor ?? Color.Transparent));
            }

            background = itemBackground;
        }

        /// <summary>
        /// Checks if a drawable can be used as an item view with focus ring support.
        /// </summary>
        static bool TryGetFocusableItemBackground(
            this Drawable? drawable,
            [NotNullWhen(true)] out LayerDrawable? itemBackground,
            [NotNullWhen(true)] out RippleDrawable? itemRipple,
            [NotNullWhen(true)] out GradientDrawable? itemFocusStroke)
        {
            // All four checks must hold; a layer count other than 2, or these ids holding other
            // drawable types, makes the drawable not reusable.
            if (drawable is LayerDrawable layerDrawable &&
                layerDrawable.NumberOfLayers == 2 &&
                layerDrawable.FindDrawableByLayerId(ItemRippleId) is RippleDrawable itemRippleDrawable &&
                layerDrawable.FindDrawableByLayerId(ItemFocusStrokeId) is GradientDrawable itemFocusStrokeDrawable)
            {
                itemBackground = layerDrawable;
                itemRipple = itemRippleDrawable;
                itemFocusStroke = itemFocusStrokeDrawable;

                return true;
            }

            itemBackground = null;
            itemRipple = null;
            itemFocusStroke = null;

            return false;
        }
    }
}
