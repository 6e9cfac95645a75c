/*
 * Abstract base for start-page detail view models, holding the id, county, headline, preamble and
 * body text.
 */
namespace Velvelin.ViewModels;

public abstract class StartPageDetailsViewModel
{
    public string Id { get; set; }
    public string County { get; set; }
    public string Headline { get; set; }
    public string Preamble { get; set; }
    public string BodyText { get; set; }
}
