/*
 * Task outcomes, including Skipped, as explicit integers; zero means Unknown.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum TaskResult
    {
        Unknown = 0,
        Success = 1,
        Failure = 2,
        Skipped = 3
    }
}
