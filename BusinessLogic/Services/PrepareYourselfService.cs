/*
 * Refreshes the stored "prepare yourself" pages from the features the API returns and serves them
 * back as DTOs by id or as a full list. The refresh replaces the stored set, and the read methods
 * use only the repository.
 */
using AutoMapper;
using BusinessLogic.Dtos;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Repository.Entities;
using BusinessLogic.Repository.Interfaces;
using BusinessLogic.Services.Interfaces;

namespace BusinessLogic.Services
{
    public class PrepareYourselfService : IPrepareYourselfService
    {
        private readonly IVelvelinV3Client _client;
        private readonly IRepository<PrepareYourselfEntity> _repository;
        private readonly IMapper _mapper;

        public PrepareYourselfService(IVelvelinV3Client client, IRepository<PrepareYourselfEntity> repository, IMapper mapper)
        {
            _client = client;
            _repository = repository;
            _mapper = mapper;
        }

        public async Task PopulateDatabaseFromApiAsync()
        {
            // Get list of all features from API
            var apiResult = await _client.GetFeaturesAsync();
            // An empty API result returns early and leaves the stored pages as they are.
            if (apiResult.Count == 0) {
                return;
            }

            // Map every feature to a PrepareYourselfEntity object
            var entities = _mapper.Map<ICollection<PrepareYourselfEntity>>(apiResult);

            // The stored pages are cleared before the new ones are saved, so a page missing from
            // the API result is gone afterwards; clearing and saving are separate transactions.
            _repository.RemoveAll();

            // Save the list of PrepareYourselfEntity to the database
            _repository.Save(entities);
        }

        public PrepareYourselfDto GetPrepareYourself(string id)
        {
            var entity = _repository.GetById(id);
            return _mapper.Map<PrepareYourselfDto>(entity);
        }

        public ICollection<PrepareYourselfDto> GetAllPrepareYourself()
        {
            var entities = _repository.GetAll();
            return _mapper.Map<ICollection<PrepareYourselfDto>>(entities);
        }

        public bool PageExists(string id)
        {
            var entity = _repository.GetById(id);
            // A lookup error also counts as missing, because GetById turns it into null.
            return entity != null;
        }
    }

    
}
