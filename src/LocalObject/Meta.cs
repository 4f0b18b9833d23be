/*
 * Plain paging data: page number, items per page and a total count.
 */
namespace Dalveria.LogClientApp.LocalObject
{
    public class Meta
    {
        public int Page { get; set; }
        public int PerPage { get; set; }
        public int Total { get; set; }
    }
}
