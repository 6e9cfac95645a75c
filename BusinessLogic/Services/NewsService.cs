using AutoMapper;
using BusinessLogic.Dtos;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Services.Interfaces;

namespace BusinessLogic.Services
{
    public class NewsService : INewsService
    {
        private readonly IVelvelinV3Client _client;
        private readonly ICountyService _countyService;
        private readonly IMapper _mapper;

        public NewsService(IVelvelinV3Client velvelinV3Client, ICountyService countyService, IMapper mapper)
        {
            _client = velvelinV3Client;
            _countyService = countyService;
            _mapper = mapper;
        }


        public async Task<ICollection<NewsItemDto>> GetNewsFeedAsync()
        {
            var countyResult = await _countyService.GetCountiesAsync();
            var selectedCounties = countyResult.Where(c => c.Checked).ToList();

            // Unlike VelvelinService, all checked and none checked both take the unfiltered
            // call here, so a filter is only sent for a strict subset, e.g. 3 of 21.
            var news = selectedCounties.Count == countyResult.Count || selectedCounties.Count == 0
                ? await _client.GetNewsAsync()
                : await _client.GetNewsAsync(selectedCounties);

            return _mapper.Map<ICollection<NewsItemDto>>(news);
        }
    }
}
