/*
 * Holds one preparedness page's text, media references, checklists and links. Both lists start
 * empty instead of null.
 */
namespace BusinessLogic.Dtos
{
    /// <summary>
    /// A stored preparedness page, as the app reads it.
    /// </summary>
    public class PrepareYourselfDto
    {
        public string Id { get; set; } = "";
        /// <summary>
        /// FeatureSection is a plain number here, while the API's Feature model types it as the
        /// FeatureSectionV3 enum.
        /// </summary>
        public int FeatureSection { get; set; }
        public string? Headline { get; set; }
        public string? Preamble { get; set; }
        public string? BodyText { get; set; }
        public string? ImageLink { get; set; }
        public string? ImageCaption { get; set; }
        public string? VideoUrl { get; set; }
        public string? VideoCaption { get; set; }
        public string? YoutubeId { get; set; }
        public ICollection<ChecklistDto> Checklist { get; set; } = new List<ChecklistDto>();
        public string? Facts { get; set; }
        public ICollection<LinkDto> Links { get; set; } = new List<LinkDto>();
        public DateTimeOffset ChangedDate { get; set; }
        /// <summary>
        /// The preparedness list orders pages by this value, ascending.
        /// </summary>
        public int SortOrder { get; set; }
    }
}
