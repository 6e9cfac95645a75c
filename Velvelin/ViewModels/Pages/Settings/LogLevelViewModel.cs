/*
 * Holds a name paired with a Microsoft.Extensions.Logging severity level.
 */
using Microsoft.Extensions.Logging;

namespace Velvelin.ViewModels.Pages.Settings;

public class LogLevelViewModel
{
	public string Name { get; set; }

	public LogLevel Level { get; set; }
}
