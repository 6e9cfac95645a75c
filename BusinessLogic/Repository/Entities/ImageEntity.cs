/*
 * Realm-persisted record holding one image reference, Normal, keyed by a string GUID.
 */
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using PropertyChanged;
using Realms;

namespace BusinessLogic.Repository.Entities
{
    [Preserve(AllMembers = true)]
    public class ImageEntity : RealmObject
    {
        /// <summary>
        /// Each constructed instance gets a fresh GUID key unless the setter overwrites it.
        /// </summary>
        [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [DoNotNotify]
        [Preserve]
        public string? Normal { get; set; }

        [Preserve]
        public ImageEntity() { }
    }
}
