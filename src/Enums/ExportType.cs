/*
 * Output format choice; TXT is its only member and the default.
 */
namespace Dalveria.LogClientApp.Enums
{
    public enum ExportType
    {
        TXT
    }
}
