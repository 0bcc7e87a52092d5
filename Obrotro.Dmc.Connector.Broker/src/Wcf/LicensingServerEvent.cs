namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingServerEvent", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicensingServerEvent
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerOK = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncompleteConfiguration = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerIncompatible = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartupLicenseNotInstalled = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductLicenseNotInstalled = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OverdraftGranted = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseExpired = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutOfBoxGracePeriodEntered = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupplementalGracePeriodEntered = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmergencyGracePeriodEntered = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutOfBoxGracePeriodExpired = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupplementalGracePeriodExpired = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmergencyGracePeriodExpired = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializationError = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReinitializationError = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShutdownError = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseAvailabilityCheckError = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotificationProfileReadError = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoLicenseAvailable = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckoutFailed = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckinFailed = 20,
    }
}
