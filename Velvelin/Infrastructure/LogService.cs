using NLog;
using NLog.Config;
using NLog.Extensions.Logging;
using NLog.Targets;

namespace Velvelin.Infrastructure;

/// <summary>
/// Writes NLog output under MyDocuments/Logs; GetLogs zips that folder for sharing.
/// </summary>
public class LogService : ILogService
{
    private readonly ISettingsService _settingsService;

    public LogService(ISettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    /// <summary>
    /// Applies the stored logging choice: with logging on, entries at or above the stored level go
    /// to one file a day in the log folder; with it off, nothing is written. Called again after the
    /// choice changes.
    /// </summary>
    public void Setup()
    {
        AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

        var configuration = new LoggingConfiguration();
        if (ActivateLogging)
        {
            configuration.AddRule(LogLevel, LogLevel.Fatal, new FileTarget("file")
            {
                FileName = Path.Combine(LogDirectory, "${shortdate}.log"),
                Layout = "${longdate} ${level:uppercase=true} ${logger} ${message} ${exception:format=tostring}"
            });
        }

        LogManager.Configuration = configuration;
    }

    private void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        if (!ActivateLogging) return;

        if (args.ExceptionObject is Exception exception)
            LogManager.GetLogger("Application").Fatal(exception, "Unhandled Exception");
        else
            LogManager.GetLogger("Application").Fatal(args.ExceptionObject);
    }

    private bool ActivateLogging => _settingsService.ActivateLogging;
    // Microsoft.Extensions.Logging and NLog number their levels alike, Trace 0 to None/Off 6.
    private LogLevel LogLevel => ActivateLogging ? LogLevel.FromOrdinal((int)_settingsService.LogLevel) : LogLevel.Off;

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
    /// <summary>
    /// Hands the app's log entries to NLog, which LogService sets up.
    /// </summary>
    public static void AddLoggingProviders(this Microsoft.Extensions.Logging.ILoggingBuilder builder)
    {
        Microsoft.Extensions.Logging.LoggingBuilderExtensions.SetMinimumLevel(builder, Microsoft.Extensions.Logging.LogLevel.Trace);
        builder.AddNLog();
    }
}
