namespace LicenseManagerLib
{
    /// <summary>
    /// Stored as its integer in the licence register, so the order stays: Yearly 0, Permanent 1.
    /// </summary>
    public enum LicenseTypes
    {
        Yearly,
        Permanent
    }
}
