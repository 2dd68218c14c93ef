using System.Runtime.Serialization;
using LordaLia.FenveTro;

namespace LordaLia.WebOffice.Dom
{
    /// <summary>
    /// Reference data entries that the telegram filters name; all but the station are a code and a
    /// name.
    /// </summary>
    public class Nsi
    {
        [DataContract]
        public class Station
        {
            [DataMember]
            public string EsrCode { get; set; }

            [DataMember]
            public string Name { get; set; }
        }

        [DataContract]
        public class Railway : CodeName
        {
        }

        [DataContract]
        public class RailwayAdministration : CodeName
        {
        }

        [DataContract]
        public class EtsngInfo : CodeName
        {
        }

        [DataContract]
        public class GngInfo : CodeName
        {
        }
    }

    [DataContract]
    public class DispatchInfo
    {
    }
}
