using NLog;
using NLog.Config;
using NLog.Targets;

namespace Velvelin.Infrastructure;

/// <summary>
/// Writes NLog output under MyDocuments/Logs; GetLogs zips that folder for sharing.
/// </summary>
public class LogService : ILogService
{
    public LogService(ISettingsService settingsService)
    {
    }

    private void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        if (!ActivateLogging) return;

        if (args.ExceptionObject is Exception exception)
            LogManager.GetLogger("Application").Fatal(exception, "Unhandled Exception");
        else
            LogManager.GetLogger("Application").Fatal(args.ExceptionObject);
    }

    private bool ActivateLogging => false;
    private LogLevel LogLevel => LogLevel.Off;

    public string GetLogs()
    {
        // Flush first so buffered entries reach disk before the folder is zipped.
        LogManager.Flush();
        // All zips go to a "logs" folder under the temp path, so that folder is emptied before
        // each new zip.
        var tempLogDirectory = Path.Combine(Path.GetTempPath(), "logs/");
        try
        {
            if (!Directory.Exists(tempLogDirectory)) Directory.CreateDirectory(tempLogDirectory);
        }
        catch (Exception ex)
        {
            return null;
        }

        try
        {
            // Delete earlier zips so one zip is kept at a time; a failed delete is ignored and the
            // zip is still attempted.
            foreach (var existingLog in Directory.GetFiles(tempLogDirectory)) File.Delete(existingLog);
        }
        catch (Exception ex)
        {
        }

        // Timestamp to the second, e.g. logs-20240315-142530.zip, so names stay distinct.
        var newLogPath = Path.Combine(tempLogDirectory, $"logs-{DateTime.Now:yyyyMMdd-HHmmss}.zip");
        try
        {
            System.IO.Compression.ZipFile.CreateFromDirectory(LogDirectory, newLogPath);
            // Returns null, never a missing path, when no archive was written.
            return File.Exists(newLogPath) ? newLogPath : null;
        }
        catch (Exception ex)
        {
            return null;
        }
    }

    private static string LogDirectory =>
        Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/Logs";
}

public static class LogServiceExtensions
{
    public static void AddLoggingProviders(this Microsoft.Extensions.Logging.ILoggingBuilder builder)
    {
    }
}
