namespace BusinessLogic.Dtos
{
    /// <summary>
    /// One entry of the news feed.
    /// </summary>
    public class NewsItemDto
    {
        public string Identifier { get; set; } = "";
        public string? Headline { get; set; }
        public string? Preamble { get; set; }
        public DateTime Published { get; set; }
    }
}
