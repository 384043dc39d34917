using Elsa.ProtoActor.ProtoBuf;
using Proto.Cluster;

namespace Elsa.Extensions;

/// <summary>
/// Provides Cluster extensions
/// </summary>
static class ClusterExtensions
{
    /// <summary>
    /// Gets a named workflow instance client.
    /// </summary>
    public static WorkflowInstanceClient GetNamedWorkflowInstanceClient(this Cluster cluster, string workflowInstanceId)
    {
        // The cluster identity is the instance id with a fixed "WorkflowInstanceActor-" prefix, so
        // id "abc" maps to "WorkflowInstanceActor-abc"; every caller must use this same prefix to
        // reach the same actor.
        return cluster.GetWorkflowInstance("WorkflowInstanceActor-" + workflowInstanceId);
    }
}
