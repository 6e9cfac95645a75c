/*
 * Reads news, announcements, top stories, notices, preparedness pages and feed sources from the
 * content API, using GET requests on fixed relative paths. Every list call goes through
 * GetListAsync, and every single-item call escapes the id into the path. Overloads that take
 * counties append a query built from the counties' ids. Overloads that take a bool append a
 * true/false flag. The base address comes from the config service, read on construction and on
 * each Reinitialize call.
 */
using BusinessLogic.Dtos;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace BusinessLogic.Integration.VelvelinV3Client
{
    /// <summary>
    /// A failed or empty request gives an empty list (or null for a single item), never an exception.
    /// A county filter is sent as "counties=1,3" (county ids), the all-counties flag as
    /// "allCounties=true|false".
    /// </summary>
    public class VelvelinV3Client : BaseClient, IVelvelinV3Client
    {
        private readonly IApiConfigService _apiConfigService;

        public VelvelinV3Client(IServiceProvider serviceProvider, ILogger<VelvelinV3Client> logger, IApiConfigService apiConfigService)
            : base(serviceProvider, logger)
        {
            _apiConfigService = apiConfigService;
            // Runs from the constructor so the client has a base address before the first request.
            Reinitialize();
        }

        /// <summary>
        /// Takes a new client for the current address, so a switch to or from the test API applies
        /// to the next request.
        /// </summary>
        public void Reinitialize()
        {
            Client = GetNewClient();
            // The endpoint paths below are relative and resolve against this address.
            Client.BaseAddress = new Uri(_apiConfigService.VelvelinApiUrl);
        }

        public Task<ICollection<News>> GetNewsAsync() => GetListAsync<News>("news");

        /// <summary>
        /// The id is escaped, so a slash in it stays inside one path segment: the id "a/b" is
        /// requested as news/a%2Fb.
        /// </summary>
        public async Task<News> GetNewsAsync(string id) => (await GetAsync<News>($"news/{Uri.EscapeDataString(id)}"))!;

        public Task<ICollection<News>> GetNewsAsync(ICollection<CountyDto> counties) => GetListAsync<News>("news" + CountyFilter(counties));

        public Task<ICollection<News>> GetNewsAsync(bool allCounties) => GetListAsync<News>("news" + AllCountiesFilter(allCounties));

        public Task<ICollection<Vma>> GetVmasAsync(bool allCounties) => GetListAsync<Vma>("vmas" + AllCountiesFilter(allCounties));

        public Task<ICollection<Vma>> GetVmasAsync(ICollection<CountyDto> counties) => GetListAsync<Vma>("vmas" + CountyFilter(counties));

        /// <summary>
        /// Same escaping as for a single news item, so the id cannot change the path.
        /// </summary>
        public async Task<Feature> GetFeatureAsync(string id) => (await GetAsync<Feature>($"features/{Uri.EscapeDataString(id)}"))!;

        public Task<ICollection<Feature>> GetFeaturesAsync() => GetListAsync<Feature>("features");

        public Task<ICollection<TopStory>> GetTopStoriesAsync() => GetListAsync<TopStory>("topstories");

        public Task<ICollection<TopStory>> GetTopStoriesAsync(ICollection<CountyDto> counties) => GetListAsync<TopStory>("topstories" + CountyFilter(counties));

        public Task<ICollection<TopStory>> GetTopStoriesAsync(bool allCounties) => GetListAsync<TopStory>("topstories" + AllCountiesFilter(allCounties));

        public Task<ICollection<Notice>> GetNoticesAsync() => GetListAsync<Notice>("notices");

        public Task<ICollection<Notice>> GetNoticesAsync(ICollection<CountyDto> counties) => GetListAsync<Notice>("notices" + CountyFilter(counties));

        public Task<ICollection<Notice>> GetNoticesAsync(bool allCounties) => GetListAsync<Notice>("notices" + AllCountiesFilter(allCounties));

        public Task<ICollection<FeedSource>> GetFeedSourcesAsync() => GetListAsync<FeedSource>("feedsources");

        private async Task<ICollection<T>> GetListAsync<T>(string endpoint)
        {
            // The ?? turns a null from GetAsync into a new empty list, so callers can enumerate
            // the result without checking for null.
            return await GetAsync<List<T>>(endpoint) ?? new List<T>();
        }

        /// <summary>
        /// Counties with ids 12 and 14 give "?counties=12,14". An empty collection gives
        /// "?counties=" with no ids after it.
        /// </summary>
        private static string CountyFilter(ICollection<CountyDto> counties) =>
            "?counties=" + string.Join(',', counties.Select(county => county.Id));

        /// <summary>
        /// The flag is spelled in lowercase, where bool.ToString would give "True" or "False".
        /// </summary>
        private static string AllCountiesFilter(bool allCounties) =>
            "?allCounties=" + (allCounties ? "true" : "false");
    }
}
