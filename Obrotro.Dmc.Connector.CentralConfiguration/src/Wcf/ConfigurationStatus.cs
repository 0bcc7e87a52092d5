using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ConfigurationStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public enum ConfigurationStatus
    {
        [EnumMember]
        Success,

        [EnumMember]
        ObjectToUpdateDoesNotExist,

        [EnumMember]
        ServiceGroupWithSameUidExistsForDifferentServiceGroupNameOrSameUidExistsForDifferentServiceGroupNameOrServiceType,

        [EnumMember]
        ServiceAlreadyRegistered,

        [EnumMember]
        ServiceGroupOfSameTypeAlreadyExists,

        [EnumMember]
        ServiceInstanceObjectNotFound,

        [EnumMember]
        ServiceGroupObjectNotFound,

        [EnumMember]
        FeatureTableNotSet,

        [EnumMember]
        InvalidProductCode,

        [EnumMember]
        InvalidProductVersion,

        [EnumMember]
        InvalidProductEdition,

        [EnumMember]
        InvalidLicensingModel,

        [EnumMember]
        InvalidSignature,

        [EnumMember]
        InvalidFeatureTable,

        [EnumMember]
        InvalidXml,

        [EnumMember]
        InvalidControllerProductVersion,

        [EnumMember]
        SingleFileRequired,

        [EnumMember]
        InvalidPath,

        [EnumMember]
        InvalidRegistrationArguments
    }
}
