/*
 * Single member, so Dalveria, value 0, is also the default.
 */
namespace Dalveria.LogClientApp.Enums
{
    public enum WhiteLabelName
    {
        Dalveria
    }
}
