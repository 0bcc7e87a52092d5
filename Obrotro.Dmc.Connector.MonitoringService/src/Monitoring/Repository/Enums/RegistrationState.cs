/*
 * Registration states as explicit integers; zero, Unknown, is the default value.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum RegistrationState
    {
        Unknown = 0,
        Registered = 1,
        Unregistered = 2
    }
}
