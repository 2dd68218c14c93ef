/*
 * Declares WCF contracts for act documents, together with serializable header and object-tree
 * types. ICFDService_Hub has seven operations that take no session or user arguments, and it uses
 * an explicit contract namespace. ICFDService repeats six of those operations and adds many more
 * under WCF's default namespace. Each of its calls starts with sessionId, ekkId and user_name, and
 * all but the two Nsi lookups also take edrpou. Every operation declares ErrorsFault as its fault
 * detail. WL_DocHeader is a flat header, and WL_JsonObj is the root of a tree of WL_JsonObj_*
 * types whose wire names are fixed by attributes.
 */
namespace LordaLia.FenveTro
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    /// <summary>
    /// Six of these operations have the same name, return type and trailing parameters as
    /// ICFDService operations and only drop the session and user arguments. CFD_GetActChanges
    /// differs from CFD_GetActList: it returns a PagedArray and takes neither edrpou nor search
    /// parameters. The namespace is set explicitly, so changing it alters the qualified name of
    /// every message and breaks clients built against the old value.
    /// </summary>
    [ServiceContractAttribute(Namespace="lordalia:FenveTro")]
    public interface ICFDService_Hub
    {
        /// <summary>
        /// The contract puts no range on start or count, and the nullable min_revision lets a
        /// client send the call without a revision.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        LordaLia.WebOffice.Dom.Utils.PagedArray<CFD_ActHeader> CFD_GetActChanges(string doc_type, int start, int count, ulong? min_revision);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        ClientInfo CFD_GetActClientManagers(string id);
        
        /// <summary>
        /// Returns void but is not marked IsOneWay, so the client still waits for a reply and any
        /// failure arrives as an ErrorsFault instead of being lost.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_SaveActClientManagers(string id, ClientInfo clientChanges);
        
        /// <summary>
        /// CFD_Print, CFD_GetForSign and CFD_SaveSigned each take a ClientInfo next to the id. It
        /// is the same type that CFD_SaveActClientManagers takes and CFD_GetActClientManagers
        /// returns, so edited client data can be passed with these calls.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string CFD_Print(string id, ClientInfo clientChanges);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string CFD_GetForSign(string id, ClientInfo clientChanges);
        
        /// <summary>
        /// dataBase64 and signatureBase64 are ordinary strings on the wire, and WCF does not check
        /// that they are valid Base64, so malformed text reaches the operation as sent. The call
        /// returns a CFD_ActHeader, unlike CFD_CheckAct, which takes the same signature arguments
        /// and returns nothing.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        CFD_ActHeader CFD_SaveSigned(string id, SignerInfo signer, string dataBase64, string signatureBase64, ClientInfo clientChanges);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        CFD_ActHeader CFD_DelClientSignature(string id);
    }

    /// <summary>
    /// No Namespace is given, so this contract uses WCF's default namespace, unlike
    /// ICFDService_Hub. WCF needs operation names to be unique within one contract, so an overload
    /// here would need its own Name in OperationContract. WCF also uses parameter names as message
    /// element names, so renaming a parameter breaks existing clients even when its type stays the
    /// same.
    /// </summary>
    [ServiceContractAttribute()]
    public interface ICFDService
    {
        /// <summary>
        /// These two lookups take no edrpou. Each pairs a filter dictionary with a strict_filter
        /// dictionary; both are sent as key/value collections, and either may be null or empty on
        /// the wire.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<ProviderInfo> CFD_GetNsiPayer(string sessionId, string ekkId, string user_name, int start, int count, System.Collections.Generic.Dictionary<string,string> filter, System.Collections.Generic.Dictionary<string,string> strict_filter);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<MitaRia_Manager> CFD_GetNsiClientManagers(string sessionId, string ekkId, string user_name, int start, int count, System.Collections.Generic.Dictionary<string,string> filter, System.Collections.Generic.Dictionary<string,string> strict_filter);
        
        /// <summary>
        /// Adding sends a whole MitaRia_Manager, while CFD_DelClientManager identifies a manager
        /// only by its string id.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_AddClientManager(string sessionId, string ekkId, string user_name, string edrpou, MitaRia_Manager manager);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_DelClientManager(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_SaveActClientManagers(string sessionId, string ekkId, string user_name, string edrpou, string id, ClientInfo clientChanges);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        ClientInfo CFD_GetActClientManagers(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        CFD_UserPermission CFD_GetUserPermission(string sessionId, string ekkId, string user_name, string edrpou);
        
        /// <summary>
        /// Compared with CFD_GetActChanges, this operation adds edrpou and a CFD_SearchParams
        /// argument and answers with a plain List. start and count still bound the request, but the
        /// reply holds only the items.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<CFD_ActHeader> CFD_GetActList(string sessionId, string ekkId, string user_name, string edrpou, string doc_type, int start, int count, ulong? min_revision, CFD_SearchParams searchParams);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        CFD_ActHeader CFD_GetAct(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<CFD_StateCount> CFD_GetTotalInfo(string sessionId, string ekkId, string user_name, string edrpou, string doc_type);
        
        /// <summary>
        /// These two lookups take only the common prefix arguments, with no paging or filter
        /// arguments, unlike the Nsi lookups above.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<MitaRia_Location> CFD_GetUzLocations(string sessionId, string ekkId, string user_name, string edrpou);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<MitaRia_Manager> CFD_GetUZSignerList(string sessionId, string ekkId, string user_name, string edrpou);
        
        /// <summary>
        /// This operation and the next two share the prefix arguments and doc_type, and none of the
        /// three takes paging arguments. Only CFD_GetActForSignUZ adds the isStamp flag.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<CFD_ActHeader> CFD_GetActSendForSignUZ(string sessionId, string ekkId, string user_name, string edrpou, string doc_type);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<CFD_ActHeader> CFD_GetActForSignUZ(string sessionId, string ekkId, string user_name, string edrpou, string doc_type, bool isStamp);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<CFD_ActHeader> CFD_GetActForFinishPaper(string sessionId, string ekkId, string user_name, string edrpou, string doc_type);
        
        /// <summary>
        /// Takes the document id plus a UZInfo value named managers and returns nothing, so any
        /// resulting change must be read back with a call such as CFD_GetAct.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_SendForSignUZ(string sessionId, string ekkId, string user_name, string edrpou, string id, UZInfo managers);
        
        /// <summary>
        /// All creation input travels in CFD_Param. The operation returns void, so this call does
        /// not hand back an id for the new document.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_Create(string sessionId, string ekkId, string user_name, string edrpou, CFD_Param param);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string CFD_RefreshData(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string CFD_GetForSign(string sessionId, string ekkId, string user_name, string edrpou, string id, ClientInfo clientChanges);
        
        /// <summary>
        /// Takes the same signer, dataBase64 and signatureBase64 arguments as CFD_SaveSigned, plus
        /// an is_checked flag, but returns void instead of a CFD_ActHeader.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_CheckAct(string sessionId, string ekkId, string user_name, string edrpou, string id, bool is_checked, SignerInfo signer, string dataBase64, string signatureBase64);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        CFD_ActHeader CFD_SaveSigned(string sessionId, string ekkId, string user_name, string edrpou, string id, SignerInfo signer, string dataBase64, string signatureBase64, ClientInfo clientChanges);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        CFD_ActHeader CFD_DelClientSignature(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        /// <summary>
        /// CFD_FinishPaperUZ and CFD_Delete take only the prefix arguments and an id and return
        /// nothing. Any refreshed document state is not part of their reply and must be fetched
        /// separately.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_FinishPaperUZ(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void CFD_Delete(string sessionId, string ekkId, string user_name, string edrpou, string id);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string CFD_Print(string sessionId, string ekkId, string user_name, string edrpou, string id, ClientInfo clientChanges);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        VerifyDataZip CFD_Export(string sessionId, string ekkId, string user_name, string edrpou, string id);
    }

    /// <summary>
    /// The two serializers name this type differently. XmlSerializer writes a DocumentHeader root
    /// and puts each value in an attribute such as wl_id or doc_num. DataContractSerializer ignores
    /// the Xml attributes and, with no Name settings, writes a WL_DocHeader element whose child
    /// elements are named after the properties, in alphabetical order. For example, a DocId of "7"
    /// becomes doc_id="7" in the first form and &lt;DocId&gt;7&lt;/DocId&gt; in the second.
    /// Renaming a property therefore changes only the DataContract form.
    /// </summary>
    [XmlRootAttribute("DocumentHeader")]
    [DataContractAttribute()]
    public class WL_DocHeader
    {
        /// <summary>
        /// A null value is left out of the XmlSerializer attributes. Because EmitDefaultValue keeps
        /// its default, DataContractSerializer still writes it as a nil element. The same holds for
        /// every property of this class.
        /// </summary>
        [DataMemberAttribute()]
        [XmlAttribute("wl_id")]
        public string WLId
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("doc_id")]
        public string DocId
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("doc_type_id")]
        public string DocType
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("doc_type_name")]
        public string DocTypeName
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("state_code")]
        public string StateCode
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("state_name")]
        public string StateName
        {
            get;
            set;
        }
        
        /// <summary>
        /// StateDate and Date are plain strings in both forms, so serialization neither checks nor
        /// converts any date format; they carry whatever text was set.
        /// </summary>
        [DataMemberAttribute()]
        [XmlAttribute("state_date")]
        public string StateDate
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("doc_num")]
        public string Number
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("doc_date")]
        public string Date
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("client_id")]
        public string ClientId
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        [XmlAttribute("client_name")]
        public string ClientName
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Each DataMember Name matches its XmlAttribute or XmlElement name, so both serializers use
    /// the same lower-case member names. There is no XmlRoot or contract Name, so the root is
    /// WL_JsonObj in both forms. Null members are dropped by both serializers. For example, an
    /// object with only id "1" and cargo set yields just the id and a cargo element.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj
    {
        
        /// <summary>
        /// id is the only member here written as an XML attribute. Every other member is a nested
        /// object or a list and must stay an XmlElement, because XmlSerializer can write only
        /// simple values as attributes and fails when the serializer is built otherwise.
        /// </summary>
        [XmlAttribute("id")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="id")]
        public string id
        {
            get;
            set;
        }
        
        [XmlElement("wl_type")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="wl_type")]
        public WL_JsonObj_Type wl_type
        {
            get;
            set;
        }
        
        [XmlElement("exporter")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="exporter")]
        public WL_JsonObj_Exporter exporter
        {
            get;
            set;
        }
        
        [XmlElement("recipient")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="recipient")]
        public WL_JsonObj_Recipient recipient
        {
            get;
            set;
        }
        
        [XmlElement("exit")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="exit")]
        public WL_JsonObj_Station exit
        {
            get;
            set;
        }
        
        [XmlElement("load_country")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="load_country")]
        public WL_JsonObj_Country load_country
        {
            get;
            set;
        }
        
        [XmlElement("cargo")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="cargo")]
        public WL_JsonObj_Cargo cargo
        {
            get;
            set;
        }
        
        [XmlElement("wagon")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="wagon")]
        public WL_JsonObj_Wagon wagon
        {
            get;
            set;
        }
        
        [XmlElement("terminal")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="terminal")]
        public WL_JsonObj_Terminal terminal
        {
            get;
            set;
        }
        
        /// <summary>
        /// XmlElement on a list flattens it: XmlSerializer writes each item as its own outside
        /// element directly under the root, with no wrapper, so two entries give two sibling
        /// outside elements. DataContract output wraps the items in one outside member. That member
        /// is still written for an empty list, since EmitDefaultValue=false only drops null.
        /// </summary>
        [XmlElement("outside")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="outside")]
        public System.Collections.Generic.List<WL_JsonObj_Outside> outside
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Leaf types like this one hold only strings written as attributes, so codes that look numeric
    /// travel as text and keep any leading zeros.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Type
    {
        
        [XmlAttribute("id")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="id")]
        public string id
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
    }
    
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Exporter
    {
        
        [XmlAttribute("code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="code")]
        public string code
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Has the same code and name pair as WL_JsonObj_Exporter, plus address. The two types are
    /// separate, so a change to one does not reach the other.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Recipient
    {
        
        [XmlAttribute("code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="code")]
        public string code
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
        
        [XmlAttribute("address")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="address")]
        public string address
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// WL_JsonObj.exit and WL_JsonObj_Terminal.station both use this type, so changing its members
    /// or names changes both places in every serialized object.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Station
    {
        
        [XmlAttribute("esr")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="esr")]
        public string esr
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
    }
    
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Country
    {
        
        [XmlAttribute("code_alpha2")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="code_alpha2")]
        public string code_alpha2
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds two code and name pairs side by side. Each of the four strings is optional on the
    /// wire, so a reader cannot assume that both codes are present.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Cargo
    {
        
        [XmlAttribute("etsng_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="etsng_code")]
        public string etsng_code
        {
            get;
            set;
        }
        
        [XmlAttribute("etsng_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="etsng_name")]
        public string etsng_name
        {
            get;
            set;
        }
        
        [XmlAttribute("gng_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="gng_code")]
        public string gng_code
        {
            get;
            set;
        }
        
        [XmlAttribute("gng_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="gng_name")]
        public string gng_name
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// quantity and delivery_date are strings, so no count or date is parsed or range-checked
    /// during serialization. owner is the only nested member and is written as a child element.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Wagon
    {
        
        [XmlAttribute("krs")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="krs")]
        public string krs
        {
            get;
            set;
        }
        
        [XmlAttribute("krs_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="krs_name")]
        public string krs_name
        {
            get;
            set;
        }
        
        [XmlAttribute("krs_short_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="krs_short_name")]
        public string krs_short_name
        {
            get;
            set;
        }
        
        [XmlAttribute("administration_owner_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="administration_owner_code")]
        public string administration_owner_code
        {
            get;
            set;
        }
        
        [XmlAttribute("administration_abbreviation")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="administration_abbreviation")]
        public string administration_abbreviation
        {
            get;
            set;
        }
        
        [XmlAttribute("quantity")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="quantity")]
        public string quantity
        {
            get;
            set;
        }
        
        [XmlAttribute("delivery_date")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="delivery_date")]
        public string delivery_date
        {
            get;
            set;
        }
        
        [XmlElement("owner")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="owner")]
        public WL_JsonObj_Owner owner
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Nests a WL_JsonObj_Agreement, so the deepest path in the tree is WL_JsonObj, wagon, owner,
    /// agreement.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Owner
    {
        
        [XmlAttribute("edrpou")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="edrpou")]
        public string edrpou
        {
            get;
            set;
        }
        
        [XmlAttribute("branch_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="branch_code")]
        public string branch_code
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
        
        [XmlElement("agreement")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="agreement")]
        public WL_JsonObj_Agreement agreement
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Shared by owner and terminal. An agreement whose number and date are both null still appears
    /// as an empty element; only a null agreement reference removes it.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Agreement
    {
        
        [XmlAttribute("number")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="number")]
        public string number
        {
            get;
            set;
        }
        
        [XmlAttribute("date")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="date")]
        public string date
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Its three strings are attributes, while its nested agreement and station are written as
    /// child elements.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Terminal
    {
        
        [XmlAttribute("code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="code")]
        public string code
        {
            get;
            set;
        }
        
        [XmlAttribute("name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="name")]
        public string name
        {
            get;
            set;
        }
        
        [XmlAttribute("short_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="short_name")]
        public string short_name
        {
            get;
            set;
        }
        
        [XmlElement("agreement")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="agreement")]
        public WL_JsonObj_Agreement agreement
        {
            get;
            set;
        }
        
        [XmlElement("station")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="station")]
        public WL_JsonObj_Station station
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Each list item carries three code and name pairs as attributes. An item with all six values
    /// null is written as an empty outside element and does not disappear from the list.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]
    public class WL_JsonObj_Outside
    {
        
        [XmlAttribute("country_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="country_code")]
        public string country_code
        {
            get;
            set;
        }
        
        [XmlAttribute("country_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="country_name")]
        public string country_name
        {
            get;
            set;
        }
        
        [XmlAttribute("carrier_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="carrier_code")]
        public string carrier_code
        {
            get;
            set;
        }
        
        [XmlAttribute("carrier_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="carrier_name")]
        public string carrier_name
        {
            get;
            set;
        }
        
        [XmlAttribute("payer_code")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="payer_code")]
        public string payer_code
        {
            get;
            set;
        }
        
        [XmlAttribute("payer_name")]
        [DataMemberAttribute(EmitDefaultValue=false, Name="payer_name")]
        public string payer_name
        {
            get;
            set;
        }
    }
}
