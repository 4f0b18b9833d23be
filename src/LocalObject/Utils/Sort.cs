/*
 * Default ordering is by the ID field, with the direction held as text, "desc".
 */
namespace Dalveria.LogClientApp.LocalObject.Utils
{
    public class Sort
    {
        public string Field { get; set; } = "ID";
        public string sort { get; set; } = "desc";
    }
}
