using System.Collections.Generic;
using Realms;

namespace BusinessLogic.Repository.Interfaces;

/// <summary>
/// Synchronous Realm repository; records can be found by either a string id or an int id.
/// </summary>
public interface IRepository<T> where T : RealmObject
{
    ICollection<T> GetAll();
    T GetById(string id);
    T GetById(int id);
    T Save(T entity);
    ICollection<T> Save(ICollection<T> entities);
    void Delete(string id);
    void Delete(int id);
    void RemoveAll();
}
