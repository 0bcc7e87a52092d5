using System.Runtime.Serialization;

namespace Obrotro.AdIdentity.Sdk
{
    [DataContract(Name = "AdIdentityStatus", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.DataModel")]
    public enum AdIdentityStatus
    {
        /// <summary>
        /// Status, success
        /// </summary>
        [EnumMember]
        Success = 0,

        /// <summary>
        /// Do not use.
        /// </summary>
        [EnumMember]
        DoNotUse = 38,

        /// <summary>
        /// Account Sid to be found in AD was not found.  
        /// </summary>
        [EnumMember]
        UnknownAccountSid = 39,

        /// <summary>
        /// Identity Pool object not found
        /// </summary>
        [EnumMember]
        IdentityPoolObjectNotFound = 40,

        /// <summary>
        /// Multiple objects with same Uid found in Identity Pool database
        /// </summary>
        [EnumMember]
        IdentityPoolDuplicateObjectExists = 41,

        /// <summary>
        /// Identity object not found in Identity Pool database
        /// </summary>
        [EnumMember]
        IdentityObjectNotFound = 42,

        /// <summary>
        /// Identity object not found in a particular domain
        /// </summary>
        [EnumMember]
        IdentityNotLocatedInDomain = 43,

        /// <summary>
        /// Identity Locking attempted on an object already locked
        /// </summary>
        [EnumMember]
        IdentityPoolAlreadyLocked = 44,

        /// <summary>
        /// Identity unlock attempted on an object which is already unlocked
        /// </summary>
        [EnumMember]
        IdentityPoolAlreadyUnlocked = 45,

        /// <summary>
        /// Unknown naming scheme type sent for Identity Pool create/ update
        /// </summary>
        [EnumMember]
        UnknownNamingSchemeType = 46,

        /// <summary>
        /// Identity Account Naming Scheme is not in proper format
        /// </summary>
        [EnumMember]
        ImproperNamingScheme = 47,

        /// <summary>
        /// While computing the name of the computer account from Naming Schemes, computer name is too big
        /// </summary>
        [EnumMember]
        ComputerNameIsTooLong = 48,

        /// <summary>
        /// AD connector could not connect to the domain controller, hence sending this error back.
        /// </summary>
        [EnumMember]
        FailedToConnectToDomainController = 49,

        /// <summary>
        /// AD connector was not able to locate the correct AD organization hook, hence sending this error back.
        /// </summary>
        [EnumMember]
        FailedToGetOrganizationUnitInAD = 50,

        /// <summary>
        /// AD connector was not able to locate the correct AD computer container to host the Organizational Unit, hence sending this error back.
        /// </summary>
        [EnumMember]
        FailedToGetDefaultComputerContainerInAD = 51,

        /// <summary>
        /// Failed to create a new computer account in AD
        /// </summary>
        [EnumMember]
        FailedToCreateComputerAccountInAD = 52,

        /// <summary>
        /// Generic AD error, refresh and retry
        /// </summary>
        [EnumMember]
        FailedToAccessComputerAccountInAD = 53,

        /// <summary>
        /// Generic AD error while AD connector was attempting to set SamAccountName properties
        /// </summary>
        [EnumMember]
        FailedToSetSamAccountNameInAD = 54,

        /// <summary>
        /// Generic AD error while AD connector was attempting to set UserAccountControl properties
        /// </summary>
        [EnumMember]
        FailedToSetUserAccountControlInAD = 55,

        /// <summary>
        /// Generic AD error while AD connector was attempting to save the property changes
        /// </summary>
        [EnumMember]
        FailedToSaveChangeInAD = 56,

        /// <summary>
        /// Generic AD error while AD connector was attempting to set password
        /// </summary>
        [EnumMember]
        FailedToSetPasswordInAD = 57,

        /// <summary>
        /// Generic AD error while AD connector was attempting to change password
        /// </summary>
        [EnumMember]
        FailedToChangePasswordInAD = 58,

        /// <summary>
        /// Generic AD error while AD connector was attempting to add trustee
        /// </summary>
        [EnumMember]
        FailedToAddTrusteeInAD = 59,

        /// <summary>
        /// Generic AD error while AD connector was attempting to enable the account
        /// </summary>
        [EnumMember]
        FailedToEnableAccountInAD = 60,

        /// <summary>
        /// Computer name is already in use in AD
        /// </summary>
        [EnumMember]
        ComputerNameAlreadyInUseInAD = 61,

        /// <summary>
        /// Generic AD error while AD connector was attempting to retrieve Distinguished Name
        /// </summary>
        [EnumMember]
        FailedToGetDistinguishedNameInAD = 62,

        /// <summary>
        /// Generic AD error while AD connector was attempting to retrieve security descriptor
        /// </summary>
        [EnumMember]
        FailedToGetSecurityDescriptorInAD = 63,

        /// <summary>
        /// Generic AD error while AD connector was attempting to set security descriptor
        /// </summary>
        [EnumMember]
        FailedToSetSecurityDescriptorInAD = 64,

        /// <summary>
        /// Generic AD error while AD connector was attempting to set DNS host name
        /// </summary>
        [EnumMember]
        FailedToSetDnsHostNameInAD = 65,

        /// <summary>
        /// Generic AD error while AD connector was attempting to set display name
        /// </summary>
        [EnumMember]
        FailedToSetDisplayNameInAD = 66,

        /// <summary>
        /// AD connector could not bind to the domain controller, hence sending this error back.
        /// </summary>
        [EnumMember]
        FailedToBindToDomainController = 67,

        /// <summary>
        /// Generic AD error while AD connector was attempting to retrieve Service Principal Name
        /// </summary>
        [EnumMember]
        FailedToGetServicePrincipalNameInAD = 68,

        /// <summary>
        /// Generic AD error while AD connector was attempting to write a new Service Principal Name
        /// </summary>
        [EnumMember]
        FailedToWriteServicePrincipalNameInAD = 69,

        /// <summary>
        /// Generic AD error while AD connector was attempting to execute a search query against AD
        /// </summary>
        [EnumMember]
        FailedToExecuteSearchInAD = 70,

        /// <summary>
        /// Generic AD error while AD connector was attempting to move an AD object to a new organizational unit
        /// </summary>
        [EnumMember]
        FailedToMoveAccountToOrganizationalUnitInAD = 71,

        /// <summary>
        /// Generic AD error while AD connector was attempting to delete an AD computer account
        /// </summary>
        [EnumMember]
        FailedToDeleteAccountInAD = 72,

        /// <summary>
        /// Generic AD error while AD connector was attempting to disable an AD account
        /// </summary>
        [EnumMember]
        FailedToDisableAccountInAD = 73,

        /// <summary>
        /// Parameters being sent for an AD operation was invalid
        /// </summary>
        [EnumMember]
        InvalidParametersForADOperation = 74,

        /// <summary>
        /// Unexpected AD error
        /// </summary>
        [EnumMember]
        UnexpectedErrorInAD = 75,

        /// <summary>
        /// Failed to query the sid of an AD object.
        /// </summary>
        [EnumMember]
        FailedToGetSidFromAD = 76,

        /// <summary>
        /// Failed to copy domain controller name
        /// </summary>
        [EnumMember]
        FailedToCopyDomainControllerNameFromAD = 77,

        /// <summary>
        /// Domain controller name found is longer than permissible
        /// </summary>
        [EnumMember]
        DomainControllerNameIsTooLongToCopy = 78,

        /// <summary>
        /// Machine name insufficient to comply with the naming scheme
        /// </summary>
        [EnumMember]
        NamingSchemeNotEnoughCharacters = 79,

        /// <summary>
        /// Machine name lengthier than naming scheme algorithm allowed
        /// </summary>
        [EnumMember]
        NamingSchemeTooManyCharacters = 80,

        /// <summary>
        /// Machine name has an illegal character according to naming scheme algorithm
        /// </summary>
        [EnumMember]
        NamingSchemeIllegalCharacter = 81,

        /// <summary>
        /// Illegal machine name
        /// </summary>
        [EnumMember]
        NamingSchemeIllegalComputerName = 82,

        /// <summary>
        /// Naming scheme does not allow machine name to start with period
        /// </summary>
        [EnumMember]
        NamingSchemeMayNotStartWithPeriod = 83,

        /// <summary>
        /// Naming scheme does not allow machine name to consist of numbers only
        /// </summary>
        [EnumMember]
        NamingSchemeMayNotBeAllNumbers = 84,

        /// <summary>
        /// Unicode-coded characters are not allowed in naming scheme
        /// </summary>
        [EnumMember]
        NamingSchemeUnicodeCharactersNotEnabled = 85,

        /// <summary>
        /// Length specifications missing from naming scheme
        /// </summary>
        [EnumMember]
        NamingSchemeMissingNumericSpecifications = 86,

        /// <summary>
        /// More than one place holds for a variable component
        /// </summary>
        [EnumMember]
        NamingSchemeHasMoreThanOneSetOfHashes = 87,

        /// <summary>
        /// Failed to convert domain name
        /// </summary>
        [EnumMember]
        UnableToConvertDomainName = 88,

        /// <summary>
        /// Unable to access password or other properties of an account 
        /// </summary>
        [EnumMember]
        UnableToAccessAccountProperties = 89,

        /// <summary>
        /// Unable to complete remove operation because there is one or more computer accounts get associated with this AD account
        /// </summary>
        [EnumMember]
        UnableToRemoveDueToAssociatedAccounts = 90,

        /// <summary>
        /// Unlocking returned because identity is alreadyUnlocked
        /// </summary>
        [EnumMember]
        IdentityAlreadyUnlocked = 91,

        /// <summary>
        /// Identity is not in the identity pool
        /// </summary>
        [EnumMember]
        IdentityNotInIdentityPool = 92,

        /// <summary>
        /// Claiming failed because identity is locked
        /// </summary>
        [EnumMember]
        IdentityObjectLocked = 93,

        /// <summary>
        /// Locking in use identity failed
        /// </summary>
        [EnumMember]
        IdentityObjectInUse = 94,

        /// <summary>
        /// Naming scheme is not specified for IdentityPool
        /// </summary>
        [EnumMember]
        NamingSchemeNotSpecifiedForIdentityPool = 95,

        /// <summary>
        /// Invalid identity pool parameter combination
        /// </summary>
        [EnumMember]
        InvalidIdentityPoolParameterCombination = 96,

        /// <summary>
        /// Identity pool Id not specified
        /// </summary>
        [EnumMember]
        IdentityPoolIdNotSpecified = 97,

        /// <summary>
        /// Identity removal failed
        /// </summary>
        [EnumMember]
        RemoveIdentityFailed = 98,

        /// <summary>
        /// Identity duplicate object exists
        /// </summary>
        [EnumMember]
        IdentityDuplicateObjectExists = 99,

        /// <summary>
        /// Identity pool OU invalid
        /// </summary>
        [EnumMember]
        IdentityPoolOUInvalid = 100,

        /// <summary>
        /// Identity pool OU is in wrong domain
        /// </summary>
        [EnumMember]
        IdentityPoolOUOfWrongDomain = 101,

        /// <summary>
        /// Identify domain controller info locating failed
        /// </summary>
        [EnumMember]
        FailedToCreateDomainControllerInfo = 102,

        /// <summary>
        /// Generic Error while trying to access the database due to which the service went to invalid state
        /// </summary>
        [EnumMember]
        ADServiceStatusInvalidDB = 103,

        /// <summary>
        /// Generic database error while processing a request
        /// </summary>
        [EnumMember]
        ADServiceDatabaseError = 104,

        /// <summary>
        /// Database credentials are not configured
        /// </summary>
        [EnumMember]
        ADServiceDatabaseNotConfigured = 105
    }
}
