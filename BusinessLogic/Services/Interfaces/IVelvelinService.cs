/*
 * Parameterless async fetches that return V3 client models directly, without any county argument.
 */
using BusinessLogic.Integration.VelvelinV3Client.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using BusinessLogic.Dtos;

namespace BusinessLogic.Services.Interfaces
{
    public interface IVelvelinService
    {
        Task<ICollection<News>> GetNewsAsync();
        Task<ICollection<Vma>> GetVMAAsync();
        Task<ICollection<TopStory>> GetTopStoriesAsync();
        Task<ICollection<Notice>> GetNoticesAsync();
    }
}
