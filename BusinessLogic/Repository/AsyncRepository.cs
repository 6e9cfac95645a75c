using AutoMapper;
using BusinessLogic.Repository.Interfaces;

using Nito.AsyncEx;

using Realms;
using Realms.Exceptions;


namespace BusinessLogic.Repository
{
    // the entire db access in GetAllAsync is wrapped in the Task.Run, out of this scope the Realm Objects CANNOT BE ACCESED

    public class AsyncRepository<T, TReturn> : IAsyncRepository<T, TReturn> where T : RealmObject
    {

        private readonly IMapper _mapper;
        private readonly Realm _realm;

        public AsyncRepository(IMapper mapper)
        {
            // Must match the configuration used by Repository<T>, since both open the same default
            // Realm file.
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
                Realm.DeleteRealm(config);
                _realm = Realm.GetInstance(config);
            }

            // Only the configuration of _realm is used later, so the instance is closed here.
            _realm.Dispose();
            _mapper = mapper;
        }

        public async Task<ICollection<TReturn>> GetAllAsync()
        {
            return await Task.Run( // Run the db query on a new thread

                ()=> AsyncContext.Run( // shield from deadlocking
                    async () =>
                    {
                        // A separate instance is opened inside the worker because a Realm instance
                        // is tied to the thread that opened it; _realm here supplies only the
                        // configuration.
                        using var workerRealm = await Realm.GetInstanceAsync(_realm.Config);
                        // Objects are mapped before the instance is disposed; returning the live
                        // Realm objects would fail once workerRealm closes.
                        var result = workerRealm.All<T>().ToList();
                        return _mapper.Map<ICollection<TReturn>>(result);
                    })
        );
        }

        public async Task<T> SaveAsync(T entity)
        {
            try
            {
                // Each write opens and disposes its own instance from the shared configuration.
                using var workerRealm = await Realm.GetInstanceAsync(_realm.Config);
                using (var transaction = await workerRealm.BeginWriteAsync())
                {
                    // update: true makes this an upsert on the primary key, so saving an existing
                    // id replaces it.
                    var result = workerRealm.Add(entity, update: true);
                    await transaction.CommitAsync();
                    // A frozen copy stays readable after workerRealm is disposed.
                    return result.Freeze();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return default;
            }
        }

        public async Task RemoveAllAsync()
        {
            


            try
            {
                using var workerRealm = await Realm.GetInstanceAsync(_realm.Config);
                using (var transaction = await workerRealm.BeginWriteAsync())
                {

                    workerRealm.RemoveAll<T>();

                    await transaction.CommitAsync();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                throw;
            }


        }
    }
}
