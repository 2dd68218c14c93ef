using System.Runtime.Serialization;

namespace LordaLia.WebOffice.Dom
{
    /// <summary>
    /// Reference data entries that the telegram filters name.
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
        public class Railway
        {
            [DataMember]
            public string Code { get; set; }

            [DataMember]
            public string Name { get; set; }
        }

        [DataContract]
        public class RailwayAdministration
        {
            [DataMember]
            public string Code { get; set; }

            [DataMember]
            public string Name { get; set; }
        }

        [DataContract]
        public class EtsngInfo
        {
            [DataMember]
            public string Code { get; set; }

            [DataMember]
            public string Name { get; set; }
        }

        [DataContract]
        public class GngInfo
        {
            [DataMember]
            public string Code { get; set; }

            [DataMember]
            public string Name { get; set; }
        }
    }

    [DataContract]
    public class DispatchInfo
    {
    }
}
