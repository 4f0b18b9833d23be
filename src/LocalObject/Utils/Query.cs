/*
 * Filter values for a table query. Text filters start empty and numeric ids start at -1, except
 * ProductType.
 */
namespace Dalveria.LogClientApp.LocalObject.Utils
{
    public class Query
    {
        public string GeneralSearch { get; set; } = string.Empty;

        public string Status { get; set; } = string.Empty;

        public string Type { get; set; } = string.Empty;

        public string DeviceId { get; set; } = string.Empty;

        public string Tag { get; set; } = string.Empty;

        public int BrandId { get; set; } = -1;

        public int BrandType { get; set; } = -1;

        public int LocationId { get; set; } = -1;

        public string IsActive { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the other numeric filters, ProductType starts at 3 rather than -1.
        /// </summary>
        public int ProductType { get; set; } = 3;
        public string LicenseStatus { get; set; } = string.Empty;
    }
}
