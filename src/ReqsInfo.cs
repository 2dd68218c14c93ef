/*
 * Empty data contract that declares no members to serialize.
 */
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    public class ReqsInfo
    {
    }
}
