using Google.Protobuf.Reflection;

namespace Elsa.ProtoActor.ProtoBuf;

/// <summary>
/// Sent by number: Running is 0 and Finished is 1, so keep this order.
/// </summary>
public enum ProtoWorkflowStatus
{
    [OriginalName("WorkflowStatusRunning")]
    WorkflowStatusRunning,
    [OriginalName("WorkflowStatusFinished")]
    WorkflowStatusFinished
}
