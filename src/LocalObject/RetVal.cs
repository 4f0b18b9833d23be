/*
 * Result envelope passed between the export steps. The payload, messages and exception travel in
 * loosely typed fields that callers read back with ToString().
 */
using Microsoft.Extensions.Logging;


namespace Dalveria.LogClientApp.LocalObject
{
    public class RetVal
    {
        public RetVal() { }
        public RetVal(bool isSuccessful) { this.IsSuccessful = isSuccessful; }
        public RetVal(bool isSuccessful, string message) { this.IsSuccessful = isSuccessful; this.Message = message; }

        public int Id { get; set; }
        public string Hash { get; set; }

        public Exception Exception { get; set; }
        public object Message { get; set; }

        public object SubMessage { get; set; }

        /// <summary>
        /// Starts true, so a new RetVal reads as success until a failure path clears it.
        /// GetPrivateKeyString relies on this when the read works.
        /// </summary>
        public bool IsSuccessful { get; set; } = true;
        public string ExMessage { get; set; } = string.Empty;
        /// <summary>
        /// Stamped with the local time when the object is created, not when a result is set.
        /// </summary>
        public DateTime DateTime { get; set; } = DateTime.Now;
        public LogLevel LogLevel { get; set; } = LogLevel.Information;
        /// <summary>
        /// Payload slot: the export services put a folder path, key text or entry name here.
        /// </summary>
        public object Object { get; set; } = null;
        public string MethodName { get; set; } = null;
        public int StackLineNumber { get; set; } = -1;
        public string ClassName { get; set; } = string.Empty;
        private string _description = string.Empty;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private int _rInteger = 0;

        public int rInteger
        {
            get { return _rInteger; }
            set { _rInteger = value; }
        }
        private string _rString = "";

        public string rString
        {
            get { return _rString; }
            set { _rString = value; }
        }

    }
}
