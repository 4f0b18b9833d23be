/*
 * Sort direction: asc is 0 and the default, desc is 1.
 */
namespace Dalveria.LogClientApp.Enums
{
    public enum OrderDirection
    {
        asc,
        desc
    }
}
