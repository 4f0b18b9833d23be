/*
 * Data holder sent as a request body. Int fields left unset stay 0 and unset strings stay null.
 */
namespace Dalveria.LogClientApp.LocalObject.Request
{
    public class FileDownloadRequest
    {
        public int CompanyId { get; set; }
        public string FileName { get; set; }
        public string FullName { get; set; }
        public string Username { get; set; }
        public string App { get; set; }
        public string ProductNameOnBucket { get; set; }
        public string ProductNameOnDb { get; set; }
        public int BucketYear { get; set; }
    }
}
