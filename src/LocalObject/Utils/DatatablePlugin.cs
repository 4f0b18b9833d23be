/*
 * Bundles paging, query filters and sort for one table request. All three are created up front, so
 * a new instance needs no null checks.
 */
namespace Dalveria.LogClientApp.LocalObject.Utils
{
    public class DatatablePlugin
    {

        public Pagination Pagination { get; set; } = new Pagination();

        public bool SelectedAllRows { get; set; }

        public Query Query { get; set; } = new Query();

        public Sort Sort { get; set; } = new Sort();

        public bool RequestIds { get; set; }

    }
}
