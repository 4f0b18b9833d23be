/*
 * Declares no members, so only the unnamed default value 0 exists.
 */
namespace Dalveria.LogClientApp.Enums
{
    public enum Vendor
    {
    }
}
