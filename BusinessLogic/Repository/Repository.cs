/*
 * Stores and reads one entity type through a single Realm instance that is opened when the
 * repository is built. Reads use a primary-key lookup or a full listing, and each write opens its
 * own transaction on that same instance. Most failures are written to standard error and become a
 * null result or a silent return instead of an exception, so callers see missing data rather than
 * errors.
 */
using Realms;
using Realms.Exceptions;

namespace BusinessLogic.Repository
{
    public class Repository<T> : Interfaces.IRepository<T> where T : RealmObject
    {
        /// <summary>
        /// Every method reads and writes through this instance, so the objects returned here belong
        /// to it.
        /// </summary>
        private readonly Realm _realm;

        public Repository()
        {
            var config = RealmConfiguration.DefaultConfiguration;

            config.SchemaVersion = 1;
            // open or get a instane of the database
            // if the schema has changed, we need to start over
            // this is a bit of hack, but...
            try
            {
                _realm = Realm.GetInstance(config);
            }
            catch (RealmException)
            {
                // If opening throws a RealmException, the database file is deleted and opened
                // again empty, so every stored object of every type is lost.
                Realm.DeleteRealm(config);
               _realm = Realm.GetInstance(config);

            }

        }

        public ICollection<T> GetAll()
        {
            return _realm.All<T>().ToList();
        }

        public T GetById(string id)
        {
            try
            {
                // Find looks the object up by primary key; any exception is logged and reported as
                // null, the same as a missing key.
                return _realm.Find<T>(id);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return default;
            }
        }

        public T GetById(int id)
        {
            try
            {
                return _realm.Find<T>(id);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return default;
            }
        }

        public T Save(T entity)
        {
            T result = default;
            try
            {
                // Write runs the lambda inside a transaction. Add with update: true replaces an
                // object that has the same primary key, and result is captured from inside the
                // lambda.
                _realm.Write(() => {
                    result = _realm.Add(entity, update: true);
                });
                return result;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return default;
            }
        }

        public ICollection<T> Save(ICollection<T> entities)
        {
            // Select is lazy, so the saves happen when ToList enumerates below, each in its own
            // transaction; failed saves return null and are dropped, so the list can be shorter
            // than the input.
            IEnumerable<T> results = entities.Select(Save)
                                      .Where(entity => entity != null);

            return results.Cast<T>().ToList();
        }

        public void Delete(string id)
        {
            try
            {
                var item = GetById(id);

                // An unknown id is ignored, with no transaction opened.
                if (item == null)
                {
                    return;
                }

                using (var transaction = _realm.BeginWrite())
                {
                    _realm.Remove(item);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller cannot tell a failed delete
                // from a successful one.
                Console.Error.WriteLine(ex);
            }
        }

        public void Delete(int id)
        {
            try
            {
                var item = GetById(id);
                
                if (item == null)
                {
                    return;
                }

                using (var transaction = _realm.BeginWrite())
                {
                    _realm.Remove(item);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }

        public void RemoveAll()
        {
            try
            {
                using (var transaction = _realm.BeginWrite())
                {
             
                    // Every stored object of type T is removed in one transaction; objects of
                    // other types stay.
                    _realm.RemoveAll<T>();

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }
    }
}
