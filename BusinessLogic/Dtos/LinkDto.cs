/*
 * The shown text of a link and its address, both optional.
 */
namespace BusinessLogic.Dtos
{
    public class LinkDto
    {
        public string? Text { get; set; }
        public string? Url { get; set; }
    }
}
