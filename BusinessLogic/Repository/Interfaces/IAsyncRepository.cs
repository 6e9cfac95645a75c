/*
 * Realm repository contract: SaveAsync takes and returns T, but GetAllAsync yields TReturn, so
 * reads may come back as a different type.
 */
using Realms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessLogic.Repository.Interfaces
{
    public interface IAsyncRepository<T, TReturn> where T : RealmObject
    {
        Task<ICollection<TReturn>> GetAllAsync();
        Task<T> SaveAsync(T entity);
        Task RemoveAllAsync();
    }
}
