/*
 * Tests VelvelinService, NewsService, PrepareYourselfService and CountyService with the app's
 * mapper, a Realm file per test instance and RecordingV3Client in place of the content API.
 * SelectAsync stores a county choice through _counties. The content calls that follow show in
 * _client.Calls as "kind:filter", revealing which overload each service picked for that choice.
 * Calls is cleared after each selection, so only the content calls are compared.
 */
using AutoMapper;
using BusinessLogic.DBModels;
using BusinessLogic.Dtos;
using BusinessLogic.Enums;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Repository;
using BusinessLogic.Repository.Entities;
using BusinessLogic.Services;
using Microsoft.Extensions.Logging.Abstractions;
using Realms;
using Velvelin.Infrastructure;

namespace Velvelin.Tests;

/// <summary>
/// The business-logic services with the app's mapping profile and a database in a temporary file;
/// the content API is a recording fake.
/// </summary>
public class ServiceRulesTests : IDisposable
{
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<AutomapperProfile>()).CreateMapper();
    private readonly RecordingV3Client _client = new();
    /// <summary>
    /// Created in the constructor, after DefaultConfiguration points at this instance's file; the
    /// services below share it.
    /// </summary>
    private readonly CountyService _counties;

    public ServiceRulesTests()
    {
        RealmConfiguration.DefaultConfiguration = new(Path.Combine(Path.GetTempPath(), $"velvelin-{Guid.NewGuid()}.realm"));
        _counties = new CountyService(new Repository<CountyEntity>(), new AsyncRepository<CountyEntity, CountyDto>(_mapper), _mapper, NullLogger<CountyService>.Instance);
    }

    public void Dispose() => Realm.DeleteRealm(RealmConfiguration.DefaultConfiguration);

    /// <summary>Checks the given counties and unchecks every other one.</summary>
    private async Task SelectAsync(params CountiesEnum[] selected) =>
        await _counties.SaveCountiesAsync(Enum.GetValues<CountiesEnum>().Select(c => new CountyDto { County = c, Checked = selected.Contains(c) }).ToList());

    [Fact]
    public async Task VelvelinService_sends_a_county_filter_only_for_a_strict_subset_and_true_for_all()
    {
        var service = new VelvelinService(_client, _counties, _mapper);
        _client.News = new List<News> { new() { Identifier = "n1" } };

        // A strict subset gives the county overload with the sorted ids, all counties give the
        // allCounties overload with true, and no selection gives the overload without a filter.
        var cases = new[]
        {
            (Selected: new[] { CountiesEnum.Skane, CountiesEnum.Stockholm }, Filter: "1,12"),
            (Selected: Enum.GetValues<CountiesEnum>(), Filter: "true"),
            (Selected: Array.Empty<CountiesEnum>(), Filter: "none"),
        };
        foreach (var (selected, filter) in cases)
        {
            await SelectAsync(selected);
            // Clearing here drops the previous case's calls before this case's content calls.
            _client.Calls.Clear();

            var news = await service.GetNewsAsync();
            await service.GetTopStoriesAsync();
            await service.GetNoticesAsync();
            await service.GetVMAAsync();

            Assert.Equal("n1", Assert.Single(news).Identifier);
            // VMAs are always fetched with allCounties true, whatever the selection.
            Assert.Equal(new[] { $"news:{filter}", $"topstories:{filter}", $"notices:{filter}", "vmas:true" }, _client.Calls);
        }
    }

    [Fact]
    public async Task NewsService_filters_by_county_only_for_a_strict_subset()
    {
        var service = new NewsService(_client, _counties, _mapper);
        _client.News = new List<News> { new() { Identifier = "n1", Headline = "Rubrik", Preamble = "Ingress" } };

        // NewsService filters only for a strict subset; both all and none use the unfiltered
        // overload.
        var cases = new[]
        {
            (Selected: new[] { CountiesEnum.Gotland }, Filter: "9"),
            (Selected: Enum.GetValues<CountiesEnum>(), Filter: "none"),
            (Selected: Array.Empty<CountiesEnum>(), Filter: "none"),
        };
        foreach (var (selected, filter) in cases)
        {
            await SelectAsync(selected);
            _client.Calls.Clear();

            var feed = await service.GetNewsFeedAsync();

            Assert.Equal(new[] { $"news:{filter}" }, _client.Calls);
            var item = Assert.Single(feed);
            // The feed item keeps the news item's identifier, headline and preamble.
            Assert.Equal(("n1", "Rubrik", "Ingress"), (item.Identifier, item.Headline, item.Preamble));
        }
    }

    [Fact]
    public async Task PrepareYourselfService_keeps_its_pages_on_an_empty_answer_and_replaces_them_otherwise()
    {
        var service = new PrepareYourselfService(_client, new Repository<PrepareYourselfEntity>(), _mapper);
        _client.Features = new List<Feature>
        {
            new()
            {
                Id = "a", Headline = "Vatten",
                Checklist = { new ChecklistBlock { Title = "Lista", Bullets = { "Dunkar", "Flaskor" } } },
                Links = { new Link { Text = "Mer", Url = "https://example.org" } },
            },
            new() { Id = "b", Headline = "Värme" },
        };
        // The first fetch stores pages a and b; the empty answer that follows must not clear them.
        await service.PopulateDatabaseFromApiAsync();

        _client.Features = new List<Feature>();
        await service.PopulateDatabaseFromApiAsync();

        // Sorted by id, since storage order is not part of the rule.
        Assert.Equal(new[] { "a", "b" }, service.GetAllPrepareYourself().Select(p => p.Id).OrderBy(id => id));
        var page = service.GetPrepareYourself("a");
        // Checklist bullets and links come back intact from storage.
        Assert.Equal(new[] { "Dunkar", "Flaskor" }, Assert.Single(page.Checklist).Bullets);
        Assert.Equal("https://example.org", Assert.Single(page.Links).Url);

        // A non-empty answer replaces all stored pages, so a and b are gone and only c remains.
        _client.Features = new List<Feature> { new() { Id = "c", Headline = "Mat" } };
        await service.PopulateDatabaseFromApiAsync();

        Assert.Equal("c", Assert.Single(service.GetAllPrepareYourself()).Id);
        Assert.False(service.PageExists("a"));
        Assert.Null(service.GetPrepareYourself("a"));
    }

    [Fact]
    public async Task CountyService_reads_back_what_it_saved_and_a_second_save_replaces_the_county()
    {
        // Skåne is saved checked and then unchecked through the async single save, and Uppsala is
        // added through the synchronous save.
        await _counties.SaveCountiesAsync(new List<CountyDto>
        {
            new() { County = CountiesEnum.Skane, Checked = true },
            new() { County = CountiesEnum.Norrbotten, Checked = false },
        });
        await _counties.SaveCountyAsync(new CountyDto { County = CountiesEnum.Skane, Checked = false });
        _counties.SaveCounty(new CountyDto { County = CountiesEnum.Uppsala, Checked = true });

        var expected = new[] { (CountiesEnum.Uppsala, true), (CountiesEnum.Skane, false), (CountiesEnum.Norrbotten, false) };
        // Both readers are sorted by county, since only the saved values matter, not their order.
        Assert.Equal(expected.OrderBy(c => c.Item1), (await _counties.GetCountiesAsync()).Select(c => (c.County, c.Checked)).OrderBy(c => c.County));
        Assert.Equal(expected.OrderBy(c => c.Item1), _counties.GetCounties().Select(c => (c.County, c.Checked)).OrderBy(c => c.County));
    }

    /// <summary>
    /// The content API: records which overload was called ("news:none", "news:true", "news:1,12")
    /// and returns the lists it is given.
    /// </summary>
    private sealed class RecordingV3Client : IVelvelinV3Client
    {
        /// <summary>
        /// One entry per recorded call, in call order, as "kind:filter".
        /// </summary>
        public List<string> Calls { get; } = new();
        public ICollection<News> News { get; set; } = new List<News>();
        public ICollection<Feature> Features { get; set; } = new List<Feature>();

        /// <summary>
        /// Logs the call, then returns the given list as an already completed task.
        /// </summary>
        private Task<ICollection<T>> Record<T>(string kind, string filter, ICollection<T> result)
        {
            Calls.Add($"{kind}:{filter}");
            return Task.FromResult(result);
        }

        /// <summary>
        /// The ids are sorted, so the entry does not depend on the order the counties were selected
        /// in.
        /// </summary>
        private static string Ids(ICollection<CountyDto> counties) => string.Join(",", counties.Select(c => c.Id).Order());

        public Task<ICollection<News>> GetNewsAsync() => Record("news", "none", News);
        public Task<ICollection<News>> GetNewsAsync(ICollection<CountyDto> counties) => Record("news", Ids(counties), News);
        /// <summary>
        /// The flag is logged as lowercase "true" or "false".
        /// </summary>
        public Task<ICollection<News>> GetNewsAsync(bool allCounties) => Record("news", allCounties.ToString().ToLower(), News);
        public Task<ICollection<Vma>> GetVmasAsync(bool allCounties) => Record("vmas", allCounties.ToString().ToLower(), new List<Vma>());
        public Task<ICollection<Vma>> GetVmasAsync(ICollection<CountyDto> counties) => Record("vmas", Ids(counties), new List<Vma>());
        public Task<ICollection<TopStory>> GetTopStoriesAsync() => Record("topstories", "none", new List<TopStory>());
        public Task<ICollection<TopStory>> GetTopStoriesAsync(ICollection<CountyDto> counties) => Record("topstories", Ids(counties), new List<TopStory>());
        public Task<ICollection<TopStory>> GetTopStoriesAsync(bool allCounties) => Record("topstories", allCounties.ToString().ToLower(), new List<TopStory>());
        public Task<ICollection<Notice>> GetNoticesAsync() => Record("notices", "none", new List<Notice>());
        public Task<ICollection<Notice>> GetNoticesAsync(ICollection<CountyDto> counties) => Record("notices", Ids(counties), new List<Notice>());
        public Task<ICollection<Notice>> GetNoticesAsync(bool allCounties) => Record("notices", allCounties.ToString().ToLower(), new List<Notice>());
        /// <summary>
        /// Not recorded; it returns whatever list the test last assigned to Features.
        /// </summary>
        public Task<ICollection<Feature>> GetFeaturesAsync() => Task.FromResult(Features);

        /// <summary>
        /// Throw, so a service that reaches one of these members fails the test.
        /// </summary>
        public void Reinitialize() => throw new NotSupportedException();
        public Task<News> GetNewsAsync(string id) => throw new NotSupportedException();
        public Task<Feature> GetFeatureAsync(string id) => throw new NotSupportedException();
        public Task<ICollection<FeedSource>> GetFeedSourcesAsync() => throw new NotSupportedException();
    }
}
