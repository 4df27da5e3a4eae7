namespace DrareTor.Credentials
{
    /// <summary>
    /// UNKNOWN is the default value (0) for an uninitialised field.
    /// </summary>
    enum DataMode
    {
        UNKNOWN,
        STANDARD,
        EXTENDED
    }
    public enum VaultState { Open, Secured, Error }
}
