/*
 * County storage expressed in CountyDto terms. It can save one county or many, list all, or remove
 * all. Every operation has sync and async forms except removal, which is sync only.
 */
using BusinessLogic.Dtos;
using BusinessLogic.Repository.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using BusinessLogic.DBModels;
using Microsoft.Extensions.Logging;


namespace BusinessLogic.Services.Interfaces
{
    public interface ICountyService
    {
        void SaveCounties(ICollection<CountyDto> counties);
        Task SaveCountiesAsync(ICollection<CountyDto> counties);
        void SaveCounty(CountyDto county);
        Task SaveCountyAsync(CountyDto county);
        void RemoveAllCounties();
        ICollection<CountyDto> GetCounties();
        Task<ICollection<CountyDto>> GetCountiesAsync();
    }
}
