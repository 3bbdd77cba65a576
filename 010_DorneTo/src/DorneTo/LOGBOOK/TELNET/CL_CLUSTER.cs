/*
 * Enums for cluster connection state, per cluster and across all clusters, and for the fields used
 * to join entries.
 */
namespace DorneTo.LOGBOOK.TELNET
{
    //clusters
    public enum AllClustersConnections
    {
        AllConnected,
        AllDisconnected,
        PartialConnected,
        Errors,
        Unknown
    }
    public enum ClusterConnections
    {
        Connected,
        Disconnected,
        ConnectionError
    }

    //join function
    public enum joinType
    {
        /// <summary>
        /// The modes are ordered from no join up to matching on call sign, frequency and spotter.
        /// </summary>
        ignoreAndNoJoin,
        callSign,
        calsingAndFreq,
        callSignAndFreqAndSpotter
    }
}
