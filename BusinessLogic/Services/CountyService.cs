/*
 * Stores and reads the user's county choices through two repositories. The synchronous IRepository
 * works on CountyEntity, so its calls map DTOs to entities with AutoMapper before saving and map
 * entities back on reads. The async repository is typed on both the entity and CountyDto and
 * returns DTOs itself. The async bulk save maps and saves one county at a time.
 */
using AutoMapper;
using BusinessLogic.DBModels;
using BusinessLogic.Dtos;
using BusinessLogic.Repository.Interfaces;
using BusinessLogic.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace BusinessLogic.Services
{
    /// <summary>
    /// Keeps the county choices in the local database, one entity per county keyed by its id, so
    /// saving a county again replaces its earlier choice.
    /// </summary>
    public class CountyService : ICountyService
    {
        private readonly IRepository<CountyEntity> _repository;
        private readonly IAsyncRepository<CountyEntity, CountyDto> _asyncRepository;
        private readonly IMapper _mapper;
        private readonly ILogger<CountyService> _logger;

        public CountyService(IRepository<CountyEntity> repository, IAsyncRepository<CountyEntity, CountyDto> asyncRepository, IMapper mapper, ILogger<CountyService> logger)
        {
            _repository = repository;
            _asyncRepository = asyncRepository;
            _mapper = mapper;
            _logger = logger;
        }

        public void SaveCounties(ICollection<CountyDto> counties)
        {
            // The whole collection is mapped in one call and handed to the repository in a single
            // Save.
            _repository.Save(_mapper.Map<ICollection<CountyEntity>>(counties));
        }

        public async Task SaveCountiesAsync(ICollection<CountyDto> counties)
        {
            // Counties.Count is read here, so the collection must not be null.
            _logger.LogDebug("Saving {count} counties", counties.Count);
            // Each county is awaited before the next starts, so saves run one after another in the
            // collection's order.
            foreach (var county in counties)
            {
                await SaveCountyAsync(county);
            }
        }

        public void SaveCounty(CountyDto county)
        {
            _repository.Save(_mapper.Map<CountyEntity>(county));
        }

        public async Task SaveCountyAsync(CountyDto county)
        {
            // Only the single mapped entity goes to SaveAsync; the bulk async save calls this once
            // per county.
            await _asyncRepository.SaveAsync(_mapper.Map<CountyEntity>(county));
        }

        public void RemoveAllCounties()
        {
            _repository.RemoveAll();
        }

        public ICollection<CountyDto> GetCounties()
        {
            return _mapper.Map<ICollection<CountyDto>>(_repository.GetAll());
        }

        public Task<ICollection<CountyDto>> GetCountiesAsync()
        {
            // The async repository already returns DTOs, so no mapping happens here.
            return _asyncRepository.GetAllAsync();
        }
    }
}
