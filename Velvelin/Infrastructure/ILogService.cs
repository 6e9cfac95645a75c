/*
 * Contract for preparing app logging and returning collected logs as text.
 */
namespace Velvelin.Infrastructure
{
    public interface ILogService
    {
        void Setup();

        string GetLogs();
    }
}
