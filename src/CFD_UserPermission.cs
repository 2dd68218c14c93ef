/*
 * Describes a user and the rights granted to them, keeping the rights as one nullable enum that is
 * not written to XML. Three boolean properties are computed from that enum and written as
 * attributes instead. Their setters ignore input, so only Permission itself carries rights back in
 * through the data contract.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("UserPermission")]
    [DataContractAttribute]
    public class CFD_UserPermission
    {
        [DataMemberAttribute]
        [XmlAttribute("user_id")]
        public string Id { get; set; }

        [DataMemberAttribute]
        [XmlAttribute("user_cn")]
        public string CN { get; set; }

        [DataMemberAttribute]
        [XmlAttribute("user_o")]
        public string Edrpou { get; set; }

        [DataMemberAttribute]
        [XmlAttribute("location_id")]
        public string LocationId { get; set; }

        [DataMemberAttribute]
        [XmlAttribute("location_name")]
        public string LocationName { get; set; }

        [DataMemberAttribute]
        [XmlIgnore]
        public UserPermissionEnum? Permission { get; set; }

        [XmlAttribute("is_erc")]
        [DataMemberAttribute]
        public bool IsERC
        {
            get
            {
                // A right counts only when all of its flag bits are present in Permission; a null
                // Permission reports false for this and the other two rights.
                if (Permission.HasValue)
                    return (Permission & UserPermissionEnum.IsERC) == UserPermissionEnum.IsERC;
                return false;
            } 

            // Assigned values are discarded; change Permission to change the result.
            set{}
        }

        [XmlAttribute("can_create")]
        [DataMemberAttribute]
        public bool CanCreate
        {
            get
            {
                if (Permission.HasValue)
                    return (Permission & UserPermissionEnum.CanCreate) == UserPermissionEnum.CanCreate;
                return false;
            } 

            set{}
        }

        [XmlAttribute("can_sign")]
        [DataMemberAttribute]
        public bool CanSign
        {
            get
            {
                if (Permission.HasValue)
                    return (Permission & UserPermissionEnum.CanSign) == UserPermissionEnum.CanSign;
                return false;
            } 

            set{}
        }
    }
}
