/*
 * One async step loads API content into the database; synchronous members list entries, fetch one
 * by string id, or test an id.
 */
using BusinessLogic.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessLogic.Services.Interfaces
{
    public interface IPrepareYourselfService
    {
        public Task PopulateDatabaseFromApiAsync();
        PrepareYourselfDto GetPrepareYourself(string id);
        ICollection<PrepareYourselfDto> GetAllPrepareYourself();
        bool PageExists(string id);
    }
}
