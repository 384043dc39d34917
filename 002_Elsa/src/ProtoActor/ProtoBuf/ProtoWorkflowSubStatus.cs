using Google.Protobuf.Reflection;

namespace Elsa.ProtoActor.ProtoBuf;

/// <summary>
/// An unset field reads as 0, which is Pending. Values go by number, so append new ones and never
/// reorder.
/// </summary>
public enum ProtoWorkflowSubStatus
{
    [OriginalName("WorkflowSubStatusPending")]
    WorkflowSubStatusPending,
    [OriginalName("WorkflowSubStatusExecuting")]
    WorkflowSubStatusExecuting,
    [OriginalName("WorkflowSubStatusSuspended")]
    WorkflowSubStatusSuspended,
    [OriginalName("WorkflowSubStatusFinished")]
    WorkflowSubStatusFinished,
    [OriginalName("WorkflowSubStatusCancelled")]
    WorkflowSubStatusCancelled,
    [OriginalName("WorkflowSubStatusFaulted")]
    WorkflowSubStatusFaulted
}
