namespace bravator.Controllers
{
    /// <summary>
    /// Index of the BatchChange form's tabs (form value ActiveTab).
    /// </summary>
    public static class BatchChangeTab
    {
        public const int Status = 0;
        public const int SubContractor = 1;
        public const int Signatures = 2;
        public const int Attributes = 3;
    }

    public enum FileActionType
    {
        Add,
        AddToAll,
        Delete,
        Modify
    }

    /// <summary>
    /// PackageHistory.nPackageType. Failures are Unexpected and above; RemoteController reports
    /// each as its negative value.
    /// </summary>
    public enum PackageType : byte
    {
        CheckIn = 0,
        Unexpected = 1,
        FailedReleaseMetCalLicense = 2,
        FailedCheckIn = 3,
        FailedUpload = 4,
        FailedDecompress = 5
    }
}
