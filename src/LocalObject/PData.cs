/*
 * Carries product or license records read from JSON, where Product pairs a Meta block with a list
 * of PData. PData holds both a mixed-case and an upper-case set of properties. It also exposes two
 * enum views of its integer codes.
 */
using Newtonsoft.Json;
using Dalveria.LogClientApp.Enums;

namespace Dalveria.LogClientApp.LocalObject
{
    public class PData
    {
        public string CompanyName { get; set; } = string.Empty;
        public string PublicKey { get; set; } = "";
        public int SizeOfKeyBits { get; set; } = 4096;
        public string Brand { get; set; } = "";
        public int NodeId { get; set; } = 4;
        public string NodeName { get; set; } = string.Empty;
        public int LicenseModelId { get; set; } = 1;
        /// <summary>
        /// Newtonsoft maps the JSON field "Key" to Description, so the JSON "Description" field
        /// lands in DescriptionJ instead.
        /// </summary>
        [JsonProperty("Key")]
        public string Description { get; set; } = "";
        [JsonProperty("Description")]
        public string DescriptionJ { get; set; } = "";
        public string DescriptionX { get; set; } = "";
        /// <summary>
        /// ExpireDate and BucketYear default to the clock at construction. JSON that omits them
        /// leaves the creation time and year in place.
        /// </summary>
        public DateTime ExpireDate { get; set; } = DateTime.Now;
        public int BucketYear { get; set; } = DateTime.Now.Year;
        public int BrandType { get; set; } = -1;
        public int CompanyId { get; set; }
        public string Name { get; set; }
        public int BrandId { get; set; }
        /// <summary>
        /// Casts BrandId directly, so an id with no matching Vendor member still comes back as that
        /// number typed as Vendor, with no error.
        /// </summary>
        public Vendor eBrand
        {
            get
            {
                return (Vendor)BrandId;
            }
        }
        public BrandType eBrandType
        {
            get
            {
                return (BrandType)BrandType;
            }
        }
        public LicenseStatus LicenseStatus { get; set; }
        public int ID { get; set; }
        public string NAME { get; set; }
        public string PUBLICKEY { get; set; }
        public int SIZEOFKEYBITS { get; set; }
        public string DESCRIPTION { get; set; }
        public string BRAND { get; set; }
        public int NODEID { get; set; }
        public int LICENSEMODELID { get; set; }
        public DateTime EXPIREDATE { get; set; }
        public int USERID { get; set; }
        public bool ISACTIVE { get; set; }
        public DateTime ADDDATE { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string HASH { get; set; }
        public int BRANDID { get; set; }
    }

    public class Product
    {
        public Meta meta { get; set; }
        public List<PData> data { get; set; }
    }
}
