/*
 * Realm-persisted content section that stores headline, body, image, video and fact text plus
 * ordered lists of ChecklistEntity and LinkEntity children, keyed by a generated GUID.
 */
using BusinessLogic.Repository.Entities;
using PropertyChanged;
using Realms;

namespace BusinessLogic.Repository.Entities
{
    [Preserve(AllMembers = true)]
    public class PrepareYourselfEntity : RealmObject
    {
        [PrimaryKey]
        [DoNotNotify]
        [Preserve]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [DoNotNotify]
        [Preserve]
        public int FeatureSection { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? Headline { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? Preamble { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? BodyText { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? ImageLink { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? ImageCaption { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? VideoUrl { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? VideoCaption { get; set; }

        [DoNotNotify]
        [Preserve]
        public string? YoutubeId { get; set; }

        /// <summary>
        /// Realm supplies this getter-only list, so items are added to it in place rather than
        /// replacing it; the null! initializer only silences the nullable-reference warning.
        /// </summary>
        [Preserve]
        public IList<ChecklistEntity> Checklist { get; } = null!;

        [DoNotNotify]
        [Preserve]
        public string? Facts { get; set; }

        /// <summary>
        /// Same rule as Checklist: Realm owns the list, so links are added or removed in place.
        /// </summary>
        [Preserve]
        public IList<LinkEntity> Links { get; } = null!;

        /// <summary>
        /// Realm keeps only the UTC instant of this value, so the original offset is not restored
        /// on read.
        /// </summary>
        [DoNotNotify]
        [Preserve]
        public DateTimeOffset ChangedDate { get; set; }

        [DoNotNotify]
        [Preserve]
        public int SortOrder { get; set; }

        [Preserve]
        public PrepareYourselfEntity() { }
    }

}
