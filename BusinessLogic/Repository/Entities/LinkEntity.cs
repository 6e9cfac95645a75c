/*
 * Realm-persisted link with display Text and target Url, keyed by a generated GUID string.
 */
using PropertyChanged;
using Realms;

namespace BusinessLogic.Repository.Entities
{
    [Preserve(AllMembers = true)]
    public class LinkEntity : RealmObject
    {

        [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [DoNotNotify]
        [Preserve]
        public string? Text { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? Url { get; set; }

        /// <summary>
        /// Realm needs this parameterless constructor to materialize stored objects.
        /// </summary>
        [Preserve]
        public LinkEntity() { }
    }
}
