/*
 * Bundles paging, query, search columns and sort order into one request object, which SetPFO
 * builds from a table plugin's state.
 */
using Dalveria.LogClientApp.Enums;

namespace Dalveria.LogClientApp.LocalObject.Utils
{
    public class PageFilterOrder
    {
        /// <summary>
        /// SetPFO assigns the plugin's Pagination object rather than a copy, so a change made
        /// through either one is seen by both.
        /// </summary>
        public Pagination Pagination { get; set; }
        public Query Query { get; set; }
        public List<string> SearchColumns { get; set; }
        public string OrderField { get; set; }
        public OrderDirection OrderDirection { get; set; }

        /// <summary>
        /// product/filter isteğini tablo eklentisinden kurar; sort verilmezse eklentinin sıralaması kullanılır.
        /// </summary>
        public static PageFilterOrder SetPFO(DatatablePlugin plugin, List<string> searchColumns, Sort sort)
        {
            // A null sort falls back to plugin.Sort; if that is null too, reading sort.Field
            // throws NullReferenceException.
            sort = sort ?? plugin.Sort;
            return new PageFilterOrder
            {
                Pagination = plugin.Pagination,
                Query = plugin.Query,
                SearchColumns = searchColumns,
                OrderField = sort.Field,
                OrderDirection = sort.sort.ToOrderDirection()
            };
        }
    }
}
