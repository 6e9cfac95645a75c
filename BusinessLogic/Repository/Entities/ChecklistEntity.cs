/*
 * Stores one checklist of a preparedness page in the Realm database, with its bullets kept in a
 * Realm-managed string list.
 */
using PropertyChanged;
using Realms;

namespace BusinessLogic.Repository.Entities
{
    /// <summary>
    /// One checklist of a stored preparedness page.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ChecklistEntity : RealmObject
    {
        /// <summary>
        /// Each new instance takes a fresh GUID string as its key unless another Id is assigned.
        /// </summary>
        [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [DoNotNotify]
        [Preserve]
        public string? Title { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? Preamble { get; set; }

        /// <summary>
        /// Realm fills this getter-only list; entries are added to it, never assigned.
        /// </summary>
        [Preserve]
        public IList<string> Bullets { get; } = null!;

        [Preserve]
        public ChecklistEntity() { }
    }
}
