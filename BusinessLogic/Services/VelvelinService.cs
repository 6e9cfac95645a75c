/*
 * Fetches news, top stories and notices from the client, filtered by the counties that the county
 * service marks as checked, and fetches VMAs with no county filter. Each filtered method reads the
 * county list again on every call and maps the client result into its model type.
 */
using AutoMapper;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Services.Interfaces;

namespace BusinessLogic.Services
{
    public class VelvelinService : IVelvelinService
    {

        private readonly IVelvelinV3Client _client;
        private readonly ICountyService _countyService;
        private readonly IMapper _mapper;

        public VelvelinService(IVelvelinV3Client client, ICountyService countyService, IMapper mapper)
        {
            _client = client;
            _countyService = countyService;
            _mapper = mapper;
        }

        public async Task<ICollection<News>> GetNewsAsync()
        {
            var countylist = await _countyService.GetCountiesAsync();
            var selectedCounties = countylist.Where(c => c.Checked).ToList();

            // The three checks choose the overload. With 21 counties, 0 checked calls the
            // parameterless overload, 5 checked sends those 5 counties, and 21 checked calls the
            // overload that takes true.
            var noCountiesSelected = selectedCounties.Count == 0;
            var someCountiesSelected = selectedCounties.Count > 0 && selectedCounties.Count < countylist.Count;

            var result = noCountiesSelected
                ? await _client.GetNewsAsync()
                : someCountiesSelected
                    ? await _client.GetNewsAsync(selectedCounties)
                    : await _client.GetNewsAsync(true);
            return _mapper.Map<ICollection<News>>(result);
        }
        public async Task<ICollection<Vma>> GetVMAAsync()
        {
            // The result is passed on as the client returns it, with no mapping.
            return await _client.GetVmasAsync(true);
        }

        public async Task<ICollection<TopStory>> GetTopStoriesAsync()
        {
            var countylist = await _countyService.GetCountiesAsync();
            var selectedCounties = countylist.Where(c => c.Checked).ToList();

            var noCountiesSelected = selectedCounties.Count == 0;
            var someCountiesSelected = selectedCounties.Count > 0 && selectedCounties.Count < countylist.Count;

            // The selection logic is the same as in GetNewsAsync.
            var result = noCountiesSelected
                ? await _client.GetTopStoriesAsync()
                : someCountiesSelected
                    ? await _client.GetTopStoriesAsync(selectedCounties)
                    : await _client.GetTopStoriesAsync(true);
            return _mapper.Map<ICollection<TopStory>>(result);
        }

        public async Task<ICollection<Notice>> GetNoticesAsync()
        {
            var countylist = await _countyService.GetCountiesAsync();
            var selectedCounties = countylist.Where(c => c.Checked).ToList();

            var noCountiesSelected = selectedCounties.Count == 0;
            var someCountiesSelected = selectedCounties.Count > 0 && selectedCounties.Count < countylist.Count;

            // The selection logic is the same again; with 21 of 21 checked this calls
            // GetNoticesAsync(true).
            var result = noCountiesSelected
                ? await _client.GetNoticesAsync()
                : someCountiesSelected
                    ? await _client.GetNoticesAsync(selectedCounties)
                    : await _client.GetNoticesAsync(true);
            return _mapper.Map<ICollection<Notice>>(result);
        }



    }
}
