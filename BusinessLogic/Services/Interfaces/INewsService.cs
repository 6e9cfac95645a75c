/*
 * One async call returns the whole news feed as NewsItemDto items.
 */
using BusinessLogic.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessLogic.Services.Interfaces
{
    public interface INewsService
    {
        public Task<ICollection<NewsItemDto>> GetNewsFeedAsync();
    }
}
