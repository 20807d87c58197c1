/*
 * Data contract whose members, an integer success and a string code, serialize under those
 * lowercase names.
 */
using System.Runtime.Serialization;

namespace NorsaBex.DrareVan.Activation.Models
{
    [DataContract]
    public class LicenseResponceModel
    {
        [DataMember]
        public int success { get; set; }

        [DataMember]
        public string code { get; set; }
    }
}
