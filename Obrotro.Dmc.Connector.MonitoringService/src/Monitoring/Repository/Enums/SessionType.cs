/*
 * Session kinds; Desktop is zero, so an unset SessionType reads as Desktop.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum SessionType
    {
        Desktop = 0,
        Application = 1,
    }
}
