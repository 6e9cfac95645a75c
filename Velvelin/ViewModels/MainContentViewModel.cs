namespace Velvelin.ViewModels;

/// <summary>
/// One block of a top story's main content: a checklist (or none) and HTML text.
/// </summary>
public class MainContentViewModel
{
    public ChecklistViewModel? Checklist { get; set; }
    public string? HtmlBody { get; set; }
}
