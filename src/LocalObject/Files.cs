/*
 * Describes one file entry. Newtonsoft attributes map it to the camelCase JSON fields fileName,
 * size and lastModified.
 */
using Newtonsoft.Json;

namespace Dalveria.LogClientApp.LocalObject
{
    public class Files
    {

        [JsonProperty("fileName")]
        public string FileName { get; set; }
        [JsonProperty("size")]
        public long Size { get; set; }
        [JsonProperty("lastModified")]
        public DateTime LastModified { get; set; }
    }
}
