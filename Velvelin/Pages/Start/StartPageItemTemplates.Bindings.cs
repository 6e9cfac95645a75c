/*
 * Builds compiled bindings that start at a NoticeItemViewModel and reach its command, its details
 * object, and fields of the details and of their layout. Each static property creates a new
 * TypedBinding every time it is read, so each template element that asks for one gets its own
 * instance. Every binding has three parts: a getter that returns the value together with a success
 * flag, a setter guarded by the same null checks, and a list of (source, property name) pairs
 * whose change notifications make the binding read the value again.
 */
using CommunityToolkit.Mvvm.Input;
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using Velvelin.ViewModels;

namespace Velvelin.Pages.Start
{
    public partial class StartPageItemTemplates : ResourceDictionary
    {
        /// <summary>
        /// When the item is null the getter returns default, which is (null, false), so the path
        /// counts as unresolved rather than yielding a null command. The single watched pair reads
        /// the value again whenever the item announces a change to ItemTappedCommand.
        /// </summary>
        public static BindingBase ItemTappedCommandBinding =>
            new TypedBinding<NoticeItemViewModel, IAsyncRelayCommand<NoticeDetailsViewModel>>(
                static b => b is not null ? (b.ItemTappedCommand, true) : default,
                static (b, c) => { if (b is not null) b.ItemTappedCommand = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "ItemTappedCommand"),
                });

        /// <summary>
        /// This binding has the same shape as the command binding, but its result is the details
        /// object itself. A null item gives (null, false).
        /// </summary>
        public static BindingBase DetailsBinding =>
            new TypedBinding<NoticeItemViewModel, NoticeDetailsViewModel>(
                static b => b is not null ? (b.Details, true) : default,
                static (b, c) => { if (b is not null) b.Details = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                });

        /// <summary>
        /// Each hop has its own watched pair, so a new Details on the item, a new Layout on the
        /// details, or a new Icon on the layout each triggers another read. If Details or Layout is
        /// null, the getter reports failure and the setter writes nothing.
        /// </summary>
        public static BindingBase IconBinding =>
            new TypedBinding<NoticeItemViewModel, ImageSource>(
                static b => b?.Details?.Layout is { } layout ? (layout.Icon, true) : default,
                static (b, c) => { if (b?.Details?.Layout is { } layout) layout.Icon = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "Layout"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details.Layout, "Icon"),
                });

        /// <summary>
        /// This mirrors IconBinding for the tint colour and has the same three watched hops and the
        /// same null guards.
        /// </summary>
        public static BindingBase IconTintColorBinding =>
            new TypedBinding<NoticeItemViewModel, Color>(
                static b => b?.Details?.Layout is { } layout ? (layout.IconTintColor, true) : default,
                static (b, c) => { if (b?.Details?.Layout is { } layout) layout.IconTintColor = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "Layout"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details.Layout, "IconTintColor"),
                });

        /// <summary>
        /// DateTime is a value type, so on failure default is the default DateTime paired with
        /// false. The flag, not the date, tells the binding that the path did not resolve.
        /// </summary>
        public static BindingBase ChangedDateBinding =>
            new TypedBinding<NoticeItemViewModel, DateTime>(
                static b => b?.Details is { } details ? (details.ChangedDate, true) : default,
                static (b, c) => { if (b?.Details is { } details) details.ChangedDate = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "ChangedDate"),
                });

        /// <summary>
        /// County, and Headline below, follow the two-hop pattern of ChangedDate. A null string on
        /// a present Details still counts as success, because only Details is checked.
        /// </summary>
        public static BindingBase CountyBinding =>
            new TypedBinding<NoticeItemViewModel, string>(
                static b => b?.Details is { } details ? (details.County, true) : default,
                static (b, c) => { if (b?.Details is { } details) details.County = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "County"),
                });

        public static BindingBase HeadlineBinding =>
            new TypedBinding<NoticeItemViewModel, string>(
                static b => b?.Details is { } details ? (details.Headline, true) : default,
                static (b, c) => { if (b?.Details is { } details) details.Headline = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "Headline"),
                });

        /// <summary>
        /// The setter argument is null, so this binding has no route back into HelpText and only
        /// reads it.
        /// </summary>
        public static BindingBase HelpTextBinding =>
            new TypedBinding<NoticeItemViewModel, string>(
                static b => b?.Details is { } details ? (details.HelpText, true) : default,
                null,
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "HelpText"),
                });

        /// <summary>
        /// The value arrives as the layout's string, unlike IconTintColorBinding, which yields a
        /// Color. Any conversion to a colour therefore happens outside this getter.
        /// </summary>
        public static BindingBase BackgroundColorBinding =>
            new TypedBinding<NoticeItemViewModel, string>(
                static b => b?.Details?.Layout is { } layout ? (layout.BackgroundColor, true) : default,
                static (b, c) => { if (b?.Details?.Layout is { } layout) layout.BackgroundColor = c; },
                new[]
                {
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b, "Details"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details, "Layout"),
                    new Tuple<Func<NoticeItemViewModel, object>, string>(static b => b.Details.Layout, "BackgroundColor"),
                });
    }
}
