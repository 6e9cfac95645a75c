// Stand-in for the Realm database package (not served here): a database with Realm's calls, kept in
// the file its configuration names (JSON, read when the process first opens it, written at every
// commit). Objects are kept per type in insertion order, found by their [PrimaryKey], and changed
// only inside a write transaction; one writer at a time, as in Realm.
using System.Collections.Concurrent;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Realms.Exceptions;

namespace Realms
{
    public sealed class Realm : IDisposable
    {
        private static readonly ConcurrentDictionary<string, Store> Stores = new();

        private readonly Store _store;
        private Transaction? _transaction;

        private Realm(RealmConfiguration config)
        {
            Config = config;
            _store = Stores.GetOrAdd(config.DatabasePath, path => new Store(path));
        }

        public RealmConfiguration Config { get; }

        public static Realm GetInstance(RealmConfiguration? config = null) =>
            new(config ?? RealmConfiguration.DefaultConfiguration);

        public static Task<Realm> GetInstanceAsync(RealmConfiguration? config = null) =>
            Task.FromResult(GetInstance(config));

        /// <summary>
        /// Drops every object of the database that the configuration names, and its file.
        /// </summary>
        public static void DeleteRealm(RealmConfiguration configuration)
        {
            // No check is made for instances still open on this path, unlike Realm, which refuses
            // to delete an open database.
            Stores.TryRemove(configuration.DatabasePath, out _);
            File.Delete(configuration.DatabasePath);
        }

        public IQueryable<T> All<T>() where T : RealmObject
        {
            lock (_store)
            {
                // The result is a copy taken now, so later writes do not show in it, unlike Realm,
                // whose results are live and follow later changes.
                return _store.Objects(typeof(T)).Cast<T>().ToList().AsQueryable();
            }
        }

        public T? Find<T>(string? primaryKey) where T : RealmObject => FindByKey<T>(primaryKey, typeof(string));

        public T? Find<T>(long? primaryKey) where T : RealmObject => FindByKey<T>(primaryKey, typeof(long));

        public T Add<T>(T obj, bool update = false) where T : RealmObject
        {
            EnsureInTransaction();
            lock (_store)
            {
                var objects = _store.Objects(typeof(T));
                var keyProperty = PrimaryKeyOf(typeof(T));
                var index = keyProperty == null
                    ? -1
                    : objects.FindIndex(stored => Equals(keyProperty.GetValue(stored), keyProperty.GetValue(obj)));

                if (index < 0)
                {
                    objects.Add(obj);
                }
                else if (update)
                {
                    objects[index] = obj;
                }
                else
                {
                    throw new RealmException($"An object of type {typeof(T).Name} with this primary key already exists.");
                }

                // The caller's own instance is stored, not a managed copy, so setting its
                // properties is not checked against a write transaction as Realm would check it,
                // and those changes reach the file at the next commit of any transaction.
                return obj;
            }
        }

        public void Remove(RealmObject obj)
        {
            EnsureInTransaction();
            lock (_store)
            {
                _store.Objects(obj.GetType()).Remove(obj);
            }
        }

        public void RemoveAll<T>() where T : RealmObject
        {
            EnsureInTransaction();
            lock (_store)
            {
                _store.Objects(typeof(T)).Clear();
            }
        }

        public void Write(Action action)
        {
            using var transaction = BeginWrite();
            action();
            transaction.Commit();
        }

        public Transaction BeginWrite()
        {
            _store.Writer.Wait();
            return _transaction = new Transaction(this);
        }

        public async Task<Transaction> BeginWriteAsync()
        {
            await _store.Writer.WaitAsync();
            return _transaction = new Transaction(this);
        }

        public void Dispose()
        {
            // Only an open transaction is rolled back here; the instance stays usable afterwards,
            // unlike Realm, where a disposed instance can no longer be used.
            _transaction?.Dispose();
        }

        private T? FindByKey<T>(object? key, Type keyType) where T : RealmObject
        {
            var keyProperty = PrimaryKeyOf(typeof(T))
                              ?? throw new RealmException($"{typeof(T).Name} has no primary key.");
            var storedType = keyProperty.PropertyType == typeof(int) ? typeof(long) : keyProperty.PropertyType;
            if (storedType != keyType)
            {
                throw new RealmException(
                    $"The primary key of {typeof(T).Name} is {keyProperty.PropertyType.Name}, not {keyType.Name}.");
            }

            lock (_store)
            {
                return _store.Objects(typeof(T)).Cast<T>().FirstOrDefault(stored =>
                    keyType == typeof(long)
                        ? Convert.ToInt64(keyProperty.GetValue(stored)) == (long?)key
                        : Equals(keyProperty.GetValue(stored), key));
            }
        }

        private void EnsureInTransaction()
        {
            if (_transaction == null)
            {
                throw new RealmException("Cannot modify managed objects outside of a write transaction.");
            }
        }

        private static PropertyInfo? PrimaryKeyOf(Type type) =>
            type.GetProperties().FirstOrDefault(property => property.GetCustomAttribute<PrimaryKeyAttribute>() != null);

        private sealed class Store
        {
            private readonly string _path;
            private Dictionary<Type, List<RealmObject>> _objects = new();

            /// <summary>
            /// The file holds one list of objects per type, under the type's name.
            /// </summary>
            public Store(string path)
            {
                _path = path;
                if (!File.Exists(path))
                {
                    return;
                }

                foreach (var (typeName, objects) in JObject.Parse(File.ReadAllText(path)))
                {
                    var type = Type.GetType(typeName, throwOnError: true)!;
                    var list = (System.Collections.IEnumerable)objects!.ToObject(typeof(List<>).MakeGenericType(type))!;
                    _objects[type] = list.Cast<RealmObject>().ToList();
                }
            }

            public void Save() => File.WriteAllText(_path, JsonConvert.SerializeObject(
                _objects.ToDictionary(pair => $"{pair.Key.FullName}, {pair.Key.Assembly.GetName().Name}", pair => pair.Value)));

            public SemaphoreSlim Writer { get; } = new(1, 1);

            public List<RealmObject> Objects(Type type)
            {
                if (!_objects.TryGetValue(type, out var objects))
                {
                    _objects[type] = objects = new List<RealmObject>();
                }

                return objects;
            }

            public Dictionary<Type, List<RealmObject>> Snapshot() =>
                _objects.ToDictionary(pair => pair.Key, pair => pair.Value.ToList());

            public void Restore(Dictionary<Type, List<RealmObject>> snapshot) => _objects = snapshot;
        }

        /// <summary>
        /// A write transaction; disposing it without a commit rolls its changes back.
        /// </summary>
        public sealed class Transaction : IDisposable
        {
            private readonly Realm _realm;
            private readonly Dictionary<Type, List<RealmObject>> _snapshot;
            private bool _done;

            internal Transaction(Realm realm)
            {
                _realm = realm;
                lock (realm._store)
                {
                    // The snapshot copies each type's list but not the objects in it, so a
                    // rollback restores which objects are stored but not property values changed
                    // in the meantime, unlike Realm, which undoes every change.
                    _snapshot = realm._store.Snapshot();
                }
            }

            public void Commit() => End(commit: true);

            public Task CommitAsync()
            {
                Commit();
                return Task.CompletedTask;
            }

            public void Dispose() => End(commit: false);

            private void End(bool commit)
            {
                if (_done)
                {
                    return;
                }

                _done = true;
                try
                {
                    lock (_realm._store)
                    {
                        if (commit)
                        {
                            _realm._store.Save();
                        }
                        else
                        {
                            _realm._store.Restore(_snapshot);
                        }
                    }
                }
                finally
                {
                    _realm._transaction = null;
                    _realm._store.Writer.Release();
                }
            }
        }
    }
}
