/*
 * Registers AutoMapper conversions between API models, repository entities, DTOs and MAUI view
 * models for counties, checklists, preparation pages, news, top stories, alerts and notices. The
 * constructor declares each map. Per-member lambdas call the static helpers below to trim,
 * truncate, HTML-decode, pick icons and build county labels. Many maps end with an AfterMap hook
 * that calls UpdateCollectionItems. AfterMap runs once AutoMapper has filled the destination's
 * collections, so the positional flags it stamps see the final item count and order.
 */
using AutoMapper;
using BusinessLogic.DBModels;
using BusinessLogic.Dtos;
using BusinessLogic.Helpers;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Repository.Entities;
using Velvelin.Navigation;
using Velvelin.Resources.Translations;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.PrepareYourself;
using System.Net;

namespace Velvelin.Infrastructure;

public class AutomapperProfile: Profile
{
    public AutomapperProfile()
    {
        // The entity Id is the county enum's numeric value and the name is its display name, so
        // the reverse map below can rebuild the enum from Id alone.
        CreateMap<CountyDto, CountyEntity>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => (int) src.County))
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.County.GetDisplayName()));
        CreateMap<CountyEntity, CountyDto>()
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => src.Id));
        CreateMap<CountyDto, ViewModels.Pages.Settings.CountyViewModel>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => (int) src.County))
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.County.GetDisplayName()));
        CreateMap<ViewModels.Pages.Settings.CountyViewModel, CountyDto>()
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => src.Id));
        // Bullets must already be populated when this hook runs, which is why the positional
        // stamping happens in AfterMap rather than in a member map.
        CreateMap<ChecklistDto, ChecklistViewModel>()
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems(model.Bullets);
            });
        CreateMap<ChecklistEntity, ChecklistDto>();
        // Lets a plain string become a list item whose Text is the string itself, so string
        // collections can map onto list-item collections.
        CreateMap<string, ListItemViewModel>()
            .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src));
        CreateMap<PrepareYourselfDto, PrepareYourselfItemViewModel>();
        // The body arrives HTML-encoded and is decoded for display; a video model is created only
        // when YoutubeId is non-empty, otherwise Video stays null.
        CreateMap<PrepareYourselfDto, PrepareYourselfDetailsViewModel>()
            .ForMember(dest => dest.BodyText, opt => opt.MapFrom(src => WebUtility.HtmlDecode(src.BodyText)))
            .ForMember(dest => dest.Video,
                opt => opt.MapFrom(src => !string.IsNullOrEmpty(src.YoutubeId)
                    ? new VideoViewModel(VideoType.YouTube, src.YoutubeId, src.VideoCaption)
                    : null))
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems<LinkListItemViewModel>(model.Links);

                // The threshold applies to the whole collection: six checklists make all six
                // expandable, while five or fewer keep whatever IsExpandable value mapping gave
                // them.
                if (model.Checklist.Count > 5)
                {
                    foreach (var checklist in model.Checklist)
                    {
                        checklist.IsExpandable = true;
                    }
                }
            });
        CreateMap<News, NewsItemDto>();
        CreateMap<News, NewsDetailsViewModel>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Identifier))
            .ForMember(dest => dest.Preamble, opt => opt.MapFrom(src => TrimEndingNewlines(src.Preamble)))
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => FormattedCountyString(src.Area)))
            .ForMember(dest => dest.BodyText, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.BodyText) ? $"{src.Headline} {string.Join(Environment.NewLine, src.BodyLinks.Select(x => x.Text))}".Trim() : WebUtility.HtmlDecode(src.BodyText)))
            .AfterMap((dto, model) =>
            {
                // Both link collections are stamped separately, so positions and totals are
                // counted within each list, not across them.
                UpdateCollectionItems<LinkListItemViewModel>(model.BodyLinks);
                UpdateCollectionItems<LinkListItemViewModel>(model.Links);
            });
        CreateMap<TopStory, TopStoryDetailsViewModel>()
            .ForMember(dest => dest.PreambleShort, opt => opt.MapFrom(src => Truncate(src.Preamble, 148, "...")))
            .ForMember(dest => dest.Preamble, opt => opt.MapFrom(src => TrimEndingNewlines(src.Preamble)))
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => FormattedCountyString(src.Area)))
            .ForMember(dest => dest.BodyText, opt => opt.MapFrom(src => WebUtility.HtmlDecode(src.BodyText)))
            .ForMember(dest => dest.Video,
                opt => opt.MapFrom(src => !string.IsNullOrEmpty(src.YoutubeId)
                    ? new VideoViewModel(VideoType.YouTube, src.YoutubeId, src.VideoCaption)
                    : null))
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems<LinkListItemViewModel>(model.Links);
                UpdateCollectionItems<InternalLinkListItemViewModel>(model.FeaturePages);
            });
        CreateMap<MainContentModel, MainContentViewModel>()
            .ForMember(dest => dest.HtmlBody, opt => opt.MapFrom(src => src.Text.Body));
        CreateMap<Vma, VmaDetailsViewModel>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Identifier))
            .ForMember(dest => dest.Preamble, opt => opt.MapFrom(src => TrimEndingNewlines(src.Preamble)))
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => FormattedCountyString(src.Area)))
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems(model.BodyLinks);
            });
        CreateMap<Feature, PrepareYourselfEntity>();
        CreateMap<PrepareYourselfEntity, PrepareYourselfDto>();
        CreateMap<BusinessLogic.Integration.VelvelinV3Client.Models.Link, LinkEntity>();
        CreateMap<BusinessLogic.Integration.VelvelinV3Client.Models.Link, LinkDto>();
        CreateMap<BusinessLogic.Integration.VelvelinV3Client.Models.Link, LinkListItemViewModel>()
            .ForMember(dest => dest.Urls, opt => opt.MapFrom(src => new ExternalLink { WebUrl = src.Url }));
        CreateMap<LinkEntity, LinkDto>();
        CreateMap<LinkDto, LinkListItemViewModel>()
            .ForMember(dest => dest.Urls, opt => opt.MapFrom(src => new ExternalLink { WebUrl = src.Url }));
        CreateMap<BusinessLogic.Integration.VelvelinV3Client.Models.ChecklistBlock, ChecklistEntity>();
        CreateMap<BusinessLogic.Integration.VelvelinV3Client.Models.ChecklistBlock, ChecklistViewModel>()
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems(model.Bullets);
            });
        CreateMap<FeaturePage, InternalLinkListItemViewModel>()
            .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title))
            .ForMember(dest => dest.Type, opt => opt.MapFrom(src => InternalLinkType.PrepareYourself));
        CreateMap<Notice, NoticeDetailsViewModel>()
            .ForMember(dest => dest.Preamble, opt => opt.MapFrom(src => TrimEndingNewlines(src.Preamble)))
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => FormattedCountyString(src.Area)))
            .ForMember(dest => dest.Layout, opt => opt.MapFrom(src => ConvertNoticeLayout(src.Layout, global::Velvelin.Resources.Colors.Primary)))
            .ForMember(dest => dest.BodyText, opt => opt.MapFrom(src => WebUtility.HtmlDecode(src.BodyText)))
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems<LinkListItemViewModel>(model.Links);
                UpdateCollectionItems<InternalLinkListItemViewModel>(model.FeaturePages);
            });
        CreateMap<Notice, EditorialDetailsViewModel>()
            .ForMember(dest => dest.Preamble, opt => opt.MapFrom(src => TrimEndingNewlines(src.Preamble)))
            .ForMember(dest => dest.County, opt => opt.MapFrom(src => FormattedCountyString(src.Area)))
            .ForMember(dest => dest.Layout, opt => opt.MapFrom(src => ConvertNoticeLayout(src.Layout, Microsoft.Maui.Graphics.Colors.White)))
            .ForMember(dest => dest.BodyText, opt => opt.MapFrom(src => WebUtility.HtmlDecode(src.BodyText)))
            .AfterMap((dto, model) =>
            {
                UpdateCollectionItems<LinkListItemViewModel>(model.Links);
                UpdateCollectionItems<InternalLinkListItemViewModel>(model.FeaturePages);
            });
    }

    /// <summary>
    /// Trailing newlines are removed before measuring, so they never count toward the limit. A
    /// 200-character preamble becomes its first 148 characters plus the ellipsis, 151 in total.
    /// Null, empty or short text comes back without an ellipsis.
    /// </summary>
    private static string? Truncate(string? text, int length, string ellipsis)
    {
        var newText = TrimEndingNewlines(text);
        if (string.IsNullOrEmpty(newText) || newText.Length <= length)
        {
            return newText;
        }

        return $"{newText.AsSpan(0, length)}{ellipsis}";
    }

    private static string? TrimEndingNewlines(string? text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        // Only trailing carriage returns and line feeds are removed; leading and internal line
        // breaks stay.
        return text.TrimEnd('\r', '\n');
    }

    /// <summary>
    /// Turns the API layout into a view model. The icon name is lowercased, numbered warning
    /// classes are folded into their colour-named equivalents, and tinting is switched off for
    /// those coloured icons so their own colours show. Every other listed name passes through
    /// unchanged and tinted with tintColor. The layout itself is dereferenced, so it must not be
    /// null.
    /// </summary>
    private static GraphicInfoViewModel? ConvertNoticeLayout(GraphicInfo layout, Microsoft.Maui.Graphics.Color tintColor)
    {
        var icon = layout.Icon?.ToLower();
        var hasTintColor = true;
        switch (icon)
        {
            // Each class name and its colour name map to one icon file, so either spelling from
            // the API loads the same image.
            case "warning_smhi_class_1":
            case "warning_smhi_yellow":
                icon = "warning_smhi_yellow";
                hasTintColor = false;
                break;
            case "warning_smhi_class_2":
            case "warning_smhi_orange":
                icon = "warning_smhi_orange";
                hasTintColor = false;
                break;
            case "warning_smhi_class_3":
            case "warning_smhi_red":
                icon = "warning_smhi_red";
                hasTintColor = false;
                break;
            // These empty cases exist so that known icon names keep their value instead of falling
            // to the default below.
            case "notices_announcement":
                break;
            case "notices_drink_water":
                break;
            case "warning_accident":
                break;
            case "warning_flooding":
                break;
            case "warning_slippery":
                break;
            case "notices_slippery":
                break;
            case "warning_triangle":
                break;
            case "warning_fire":
                break;
            case "notices_fire":
                break;
            case "warning_snow":
                break;
            case "notices_snow":
                break;
            case "warning_wind":
                break;
            case "notices_cold":
                break;
            case "notices_heat":
                break;
            case "warning_high_temperature":
                break;
            case "warning_unexpected":
                break;
            case "warning_weather":
                break;
            // A null icon (no Icon in the layout) also lands here, because switching on a null
            // string matches no case label, so it gets the generic "warning" icon with tint.
            default:
                icon = "warning";
                break;
        }
        
        return new GraphicInfoViewModel()
        {
            RightAlignedIcon = layout.RightAlignedIcon,
            BackgroundColor = layout.BackgroundColor,
            Icon = ImageSource.FromFile(icon),
            IconTintColor = hasTintColor ? tintColor : null,
            TextBelowIcon = layout.TextBelowIcon
        };
    }

    private static string FormattedCountyString(ICollection<GeoArea> areas)
    {
        // Two or more areas show the localized "multiple" label, one area shows its Description,
        // and no areas or a null Description give an empty string.
        return areas.Count > 1 ? AppResources.county_multiple : areas.FirstOrDefault()?.Description ?? "";
    }

    /// <summary>
    /// Marks each list item with its position so views can style the first and last rows and show a
    /// counter. A null or empty collection is left untouched.
    /// </summary>
    private static void UpdateCollectionItems<T>(ICollection<T> collection) where T : ListItemViewModel
    {
        if (collection is null || collection.Count <= 0)
        {
            return;
        }
        // Positions follow the collection's enumeration order; for three items, only the first
        // gets IsFirst and only the third gets IsLast. Index is formatted with 1, 2 and 3, and
        // every item records a total of 3. A single item is both first and last.
        foreach (var (item, i) in collection.Select((item, i) => (item, i)))
        {
            item.IsFirst = i == 0;
            item.IsLast = i == collection.Count - 1;
            // The position passed to the localized format string is one-based, while i is
            // zero-based.
            item.Index = string.Format(AppResources.element_in_list, i + 1);
            item.TotalAmountOfListItems = collection.Count;
        }
    }
}
