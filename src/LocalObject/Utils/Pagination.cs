/*
 * New instances start at page 1 with 10 items per page.
 */
namespace Dalveria.LogClientApp.LocalObject.Utils
{
    public class Pagination
    {
        public int Page { get; set; } = 1;
        public int PerPage { get; set; } = 10;
    }
}
