/*
 * Checks the rules that AutomapperProfile adds beyond copying members, using one mapper built from
 * that profile alone. The rules cover short preamble cutting, notice icon and tint choice, county
 * text, list-item numbering, and the prepare-yourself page's checklists, video and body text. Each
 * test maps model objects built in place and compares the resulting view-model fields.
 */
using AutoMapper;
using BusinessLogic.Dtos;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using Velvelin.Infrastructure;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.PrepareYourself;

namespace Velvelin.Tests;

/// <summary>
/// The rules the app's AutoMapper profile adds on top of copying members.
/// </summary>
public class MappingProfileTests
{
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<AutomapperProfile>()).CreateMapper();

    [Fact]
    public void Top_story_short_preamble_is_cut_at_148_characters_after_trailing_newlines_are_trimmed()
    {
        // 148 plus 3 gives 151 characters, over the limit, so only the first 148 "a"s are kept,
        // followed by "...".
        var longText = new string('a', 148) + "bcd";
        var exact = new string('x', 148);

        // The trailing "\r\n" is trimmed before measuring, and Preamble itself comes back trimmed
        // too.
        var cut = _mapper.Map<TopStoryDetailsViewModel>(new TopStory { Preamble = longText + "\r\n" });
        // After trimming "\n\n" the text is exactly 148 characters, so it is kept whole with no
        // "...".
        var kept = _mapper.Map<TopStoryDetailsViewModel>(new TopStory { Preamble = exact + "\n\n" });
        // A newline inside the text is not trimmed.
        var shortOne = _mapper.Map<TopStoryDetailsViewModel>(new TopStory { Preamble = "Kort\ntext" });

        Assert.Equal(new string('a', 148) + "...", cut.PreambleShort);
        Assert.Equal(longText, cut.Preamble);
        Assert.Equal(exact, kept.PreambleShort);
        Assert.Equal("Kort\ntext", shortOne.PreambleShort);
    }

    [Fact]
    public void Notice_layout_picks_the_icon_file_and_tints_all_but_the_coloured_weather_warnings()
    {
        var primary = Velvelin.Resources.Colors.Primary;
        // Icon names match case-insensitively, and "smhi_class_1" and "class_2" select the yellow
        // and orange files. The coloured SMHI warnings are not tinted. An unknown or null icon
        // falls back to "warning", tinted.
        var cases = new (string? Icon, string File, bool Tinted)[]
        {
            ("WARNING_SMHI_CLASS_1", "warning_smhi_yellow", false),
            ("warning_smhi_yellow", "warning_smhi_yellow", false),
            ("warning_smhi_class_2", "warning_smhi_orange", false),
            ("warning_smhi_red", "warning_smhi_red", false),
            ("Notices_Fire", "notices_fire", true),
            ("warning_wind", "warning_wind", true),
            ("something_new", "warning", true),
            (null, "warning", true),
        };

        foreach (var (icon, file, tinted) in cases)
        {
            // The same Notice is mapped both as a notice and as an editorial to compare their
            // layouts.
            var notice = new Notice { Layout = new GraphicInfo { Icon = icon, RightAlignedIcon = true, BackgroundColor = "#FFEE00", TextBelowIcon = "Gul" } };

            var asNotice = _mapper.Map<NoticeDetailsViewModel>(notice).Layout;
            var asEditorial = _mapper.Map<EditorialDetailsViewModel>(notice).Layout;

            Assert.Equal(file, Assert.IsType<FileImageSource>(asNotice.Icon).File);
            Assert.Equal(file, Assert.IsType<FileImageSource>(asEditorial.Icon).File);
            // The notice layout tints with the app's Primary colour and the editorial layout with
            // white; untinted icons get null in both.
            Assert.Equal(tinted ? primary : null, asNotice.IconTintColor);
            Assert.Equal(tinted ? Microsoft.Maui.Graphics.Colors.White : null, asEditorial.IconTintColor);
            Assert.Equal((true, "#FFEE00", "Gul"), (asNotice.RightAlignedIcon, asNotice.BackgroundColor, asNotice.TextBelowIcon));
        }
    }

    [Fact]
    public void County_text_is_the_one_area_its_description_several_the_multiple_text_and_none_empty()
    {
        var skane = new GeoArea { Type = GeoType.County, Description = "Skåne" };
        var halland = new GeoArea { Type = GeoType.County, Description = "Halland" };

        // Two county areas give "Flera län", one gives its description, and none gives an empty
        // string.
        Assert.Equal("Flera län", _mapper.Map<NewsDetailsViewModel>(new News { Area = { skane, halland } }).County);
        Assert.Equal("Skåne", _mapper.Map<VmaDetailsViewModel>(new Vma { Area = { skane } }).County);
        Assert.Equal("", _mapper.Map<NoticeDetailsViewModel>(new Notice()).County);
    }

    [Fact]
    public void Links_and_bullets_are_numbered_with_first_last_and_total()
    {
        // Each list is numbered on its own: Index is "Punkt n" counting from 1, IsFirst and IsLast
        // mark the ends, and TotalAmountOfListItems is the list length.
        var news = _mapper.Map<NewsDetailsViewModel>(new News
        {
            Links = { new Link { Text = "A", Url = "https://a" }, new Link { Text = "B" }, new Link { Text = "C" } },
            BodyLinks = { new Link { Text = "Enda" } },
        });
        var story = _mapper.Map<TopStoryDetailsViewModel>(new TopStory
        {
            Checklist = { new ChecklistBlock { Bullets = { "Ett", "Två" } } },
            FeaturePages = { new FeaturePage { Id = "p", Title = "Sida" }, new FeaturePage { Id = "q", Title = "Annan" } },
        });

        Assert.Equal(
            new[] { (true, false, "Punkt 1", 3), (false, false, "Punkt 2", 3), (false, true, "Punkt 3", 3) },
            news.Links.Select(l => (l.IsFirst, l.IsLast, l.Index, l.TotalAmountOfListItems)));
        // A link's Url is carried into Urls.WebUrl.
        Assert.Equal("https://a", news.Links.First().Urls.WebUrl);
        // A single-item list has one item that is both first and last.
        var only = Assert.Single(news.BodyLinks);
        Assert.Equal((true, true, "Punkt 1", 1), (only.IsFirst, only.IsLast, only.Index, only.TotalAmountOfListItems));
        Assert.Equal(
            new[] { ("Ett", true, false, "Punkt 1", 2), ("Två", false, true, "Punkt 2", 2) },
            Assert.Single(story.Checklist).Bullets.Select(b => (b.Text, b.IsFirst, b.IsLast, b.Index, b.TotalAmountOfListItems)));
        Assert.Equal(new[] { "Punkt 1", "Punkt 2" }, story.FeaturePages.Select(p => p.Index));
        // Feature pages become internal links of type PrepareYourself.
        Assert.Equal(InternalLinkType.PrepareYourself, story.FeaturePages.First().Type);
    }

    [Fact]
    public void Prepare_yourself_page_makes_every_checklist_expandable_past_five_and_gets_a_video_from_a_youtube_id()
    {
        // Builds a page with the given number of checklists of two bullets each, two links, an
        // HTML-escaped body and an optional YouTube id.
        static PrepareYourselfDto Page(int checklists, string? youtubeId) => new()
        {
            YoutubeId = youtubeId,
            VideoCaption = "Film",
            BodyText = "Vatten &amp; mat",
            Checklist = Enumerable.Range(1, checklists).Select(i => new ChecklistDto { Title = $"Lista {i}", Bullets = { "a", "b" } }).ToList(),
            Links = { new LinkDto { Text = "L1" }, new LinkDto { Text = "L2" } },
        };

        var six = _mapper.Map<PrepareYourselfDetailsViewModel>(Page(6, "abc123"));
        var five = _mapper.Map<PrepareYourselfDetailsViewModel>(Page(5, null));

        // Six checklists make every one expandable and five make none, so the switch lies between
        // five and six.
        Assert.All(six.Checklist, c => Assert.True(c.IsExpandable));
        Assert.All(five.Checklist, c => Assert.False(c.IsExpandable));
        // A YouTube id produces a YouTube video with that id and the caption; no id produces no
        // video.
        Assert.Equal((VideoType.YouTube, "abc123", "Film"), (six.Video!.Type, six.Video.Id, six.Video.Caption));
        Assert.Null(five.Video);
        // The "&amp;" entity in the body text is decoded to "&".
        Assert.Equal("Vatten & mat", six.BodyText);
        Assert.Equal(new[] { "Punkt 1", "Punkt 2" }, six.Links.Select(l => l.Index));
        // Bullets are numbered within their own checklist, here the fifth.
        Assert.Equal(new[] { "Punkt 1", "Punkt 2" }, five.Checklist[4].Bullets.Select(b => b.Index));
    }
}
