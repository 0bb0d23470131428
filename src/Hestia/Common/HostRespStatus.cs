namespace Torrozo.Hestia.Common
{
    /// <summary>
    /// The host's answer to a rail's recipe request; Unknown until it answers.
    /// </summary>
    public enum HostRespStatus
    {
        Unknown,
        Successful,
        Failed,
    }
}
