/*
 * Two-value status for reporting whether a connection is up or down.
 */
namespace Talvolia.Belmevel.Net
{
	#region Connection State Enum
    public enum ConnectionState
    {
        Connected,
        Disconnected
    }
	#endregion
}
