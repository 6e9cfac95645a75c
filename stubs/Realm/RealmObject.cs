// Stand-in for the Realm database package (not served here): the base class of stored objects,
// freezing an object, the attributes the entities carry, the configuration and the exception type.
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Realms
{
    /// <summary>
    /// Base of every stored type. As Realm does, it hands a new object empty lists for its
    /// getter-only <see cref="IList{T}"/> members.
    /// </summary>
    public abstract class RealmObject
    {
        protected RealmObject()
        {
            foreach (var property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (property.CanWrite || !property.PropertyType.IsGenericType
                    || property.PropertyType.GetGenericTypeDefinition() != typeof(IList<>))
                {
                    continue;
                }

                var field = property.DeclaringType!.GetField($"<{property.Name}>k__BackingField",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                if (field?.GetValue(this) == null)
                {
                    var listType = typeof(List<>).MakeGenericType(property.PropertyType.GetGenericArguments());
                    field?.SetValue(this, Activator.CreateInstance(listType));
                }
            }
        }
    }

    public static class FrozenObjectsExtensions
    {
        /// <summary>
        /// A snapshot of the object as it is now, readable from any thread after its instance is
        /// disposed; later writes to the database do not change it.
        /// </summary>
        public static T Freeze<T>(this T realmObj) where T : RealmObject =>
            (T)JToken.FromObject(realmObj).ToObject(realmObj.GetType())!;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Keeps members from the platform linker; it has no effect on this build.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }

    /// <summary>
    /// Names one database; every instance opened with the same path shares its objects.
    /// </summary>
    public class RealmConfiguration
    {
        public static RealmConfiguration DefaultConfiguration { get; set; } = new("default.realm");

        public RealmConfiguration(string databasePath)
        {
            DatabasePath = databasePath;
        }

        public string DatabasePath { get; }

        public ulong SchemaVersion { get; set; }
    }
}

namespace Realms.Exceptions
{
    public class RealmException : Exception
    {
        public RealmException(string message) : base(message)
        {
        }
    }
}
