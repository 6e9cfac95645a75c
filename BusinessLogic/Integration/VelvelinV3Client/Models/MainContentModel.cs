namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// One block of a top story's main content: HTML text, a checklist, or both.
/// </summary>
public class MainContentModel
{
    public TextBlock Text { get; set; } = new();
    public ChecklistBlock? Checklist { get; set; }

    public class TextBlock
    {
        public string? Body { get; set; }
    }
}
