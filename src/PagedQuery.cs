using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LordaLia.WebOffice.Dom.Utils
{
    /// <summary>
    /// One window of a lookup: start and count, with the loose and the strict filter.
    /// </summary>
    [DataContract]
    public class PagedQuery
    {
        [DataMember]
        public int Start { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public Dictionary<string, string> Filter { get; set; }

        [DataMember]
        public Dictionary<string, string> StrictFilter { get; set; }
    }

    /// <summary>
    /// One page of a list with the total count of the list.
    /// </summary>
    [DataContract]
    public class PagedArray<T>
    {
        [DataMember]
        public List<T> Items { get; set; }

        [DataMember]
        public int Total { get; set; }
    }
}
