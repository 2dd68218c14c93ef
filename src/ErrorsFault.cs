using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace LordaLia.WCFErrorHandlers
{
    /// <summary>
    /// Detail of every fault the services declare: the errors of one failed call under one issue id.
    /// </summary>
    [DataContract]
    public class ErrorsFault
    {
        [DataMember]
        public long IssueID { get; set; }

        [DataMember]
        public List<Error> Errors { get; set; }
    }

    [DataContract]
    public class Error
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public TraceEventType Severity { get; set; }
    }
}
