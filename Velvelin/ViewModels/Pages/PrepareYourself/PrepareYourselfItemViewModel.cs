namespace Velvelin.ViewModels.Pages.PrepareYourself;

/// <summary>
/// One preparedness page in the list.
/// </summary>
public class PrepareYourselfItemViewModel
{
    public string Id { get; set; }
    public string Headline { get; set; }
    public string ImageLink { get; set; }
}
