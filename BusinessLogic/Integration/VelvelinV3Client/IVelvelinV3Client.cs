/*
 * Content is fetched by kind: news, VMAs, features, top stories, notices and feed sources. Most
 * kinds come in up to three overloads: no filter, a collection of CountyDto, or an allCounties
 * flag. News and features can also be fetched singly by string id.
 */
using BusinessLogic.Dtos;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessLogic.Integration.VelvelinV3Client
{
    /// <summary>
    /// Read client for the Velvelin V3 API.
    /// </summary>
    public interface IVelvelinV3Client
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so any failure surfaces only as an exception.
        /// </summary>
        public void Reinitialize();
        public Task<ICollection<News>> GetNewsAsync();
        public Task<News> GetNewsAsync(string id);
        /// <summary>
        /// Counties arrive as DTOs; callers choose between this and the bool overload.
        /// </summary>
        public Task<ICollection<News>> GetNewsAsync(ICollection<CountyDto> counties);
        public Task<ICollection<News>> GetNewsAsync(bool allCounties);
        /// <summary>
        /// VMAs have no parameterless overload; callers must pass a flag or counties.
        /// </summary>
        public Task<ICollection<Vma>> GetVmasAsync(bool allCounties);
        public Task<ICollection<Vma>> GetVmasAsync(ICollection<CountyDto> counties);
        /// <summary>
        /// Features have no county overloads, only single lookup by id or the full list.
        /// </summary>
        public Task<Feature> GetFeatureAsync(string id);
        public Task<ICollection<Feature>> GetFeaturesAsync();
        public Task<ICollection<TopStory>> GetTopStoriesAsync();
        public Task<ICollection<TopStory>> GetTopStoriesAsync(ICollection<CountyDto> counties);
        public Task<ICollection<TopStory>> GetTopStoriesAsync(bool allCounties);
        public Task<ICollection<Notice>> GetNoticesAsync();
        public Task<ICollection<Notice>> GetNoticesAsync(ICollection<CountyDto> counties);
        public Task<ICollection<Notice>> GetNoticesAsync(bool allCounties);
        /// <summary>
        /// Feed sources take no filter at all.
        /// </summary>
        public Task<ICollection<FeedSource>> GetFeedSourcesAsync();
    }
}
