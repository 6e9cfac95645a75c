/*
 * A checklist with an optional title and preamble above its bullet lines; Bullets starts empty.
 */
namespace BusinessLogic.Dtos
{
    public class ChecklistDto
    {
        public string? Title { get; set; }
        public string? Preamble { get; set; }
        public ICollection<string> Bullets { get; set; } = new List<string>();
    }
}
