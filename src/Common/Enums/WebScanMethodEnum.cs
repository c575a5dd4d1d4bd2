namespace Raltanex.WebTools.Common.Enums
{
    /// <summary>
    /// The values are the Tags of the scan mode radio buttons.
    /// </summary>
    public enum WebScanMethodEnum
    {
        Tasks = 0,
        ThreadPool = 2,
        Synchronous = 3
    }
}
