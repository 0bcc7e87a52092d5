/*
 * Task categories as explicit integers; zero, Unknown, is the default value.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum TaskCategory
    {
        Unknown = 0,
        Consolidation = 1,
        Reaping = 2,
        Grooming = 3
    }
}
