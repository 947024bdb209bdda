namespace bravator.Helpers
{
    /// <summary>
    /// Outcome of Licensing.CheckLicenseAvailability; 1-6 are also the sign-in test messages.
    /// </summary>
    public enum CheckLicenseResult
    {
        Available,
        NoLicenseFound,
        LicenseExpired,
        DemoWarning,
        NoAvailableSlots,
        FutureLicenses,
        AlreadyReserved,
        ClockTamperingDetected,
        AboutToExpire
    }
}
