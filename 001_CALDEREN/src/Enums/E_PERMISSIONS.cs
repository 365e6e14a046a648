/*
 * Permission levels: none is 0, service to user are 1 to 4, and developer is 99.
 */
namespace CALDEREN.Enums
{
    public enum E_PERMISSIONS
    {
        none = 0,
        service,
        debug,
        production,
        user,

        developer = 99
    }
}
