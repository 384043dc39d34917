// Stand-in for the workflow engine's instance state, which is not in this repository: only what the
// actor implementation reads and writes. It serialises with System.Text.Json as it is.
namespace Elsa.Workflows;

/// <summary>
/// Where an instance stands; the same order as ProtoWorkflowSubStatus.
/// </summary>
public enum WorkflowSubStatus
{
    Pending,
    Executing,
    Suspended,
    Finished,
    Cancelled,
    Faulted
}

/// <summary>
/// A failure recorded against the activity it happened in.
/// </summary>
public record ActivityIncident(string ActivityId, string Message);

/// <summary>
/// The state of one workflow instance.
/// </summary>
public class WorkflowState
{
    public string Id { get; set; } = "";
    public string DefinitionId { get; set; } = "";
    public string? CorrelationId { get; set; }
    public string? ParentId { get; set; }
    public Dictionary<string, object> Input { get; set; } = new();
    public Dictionary<string, object> Properties { get; set; } = new();
    public WorkflowSubStatus SubStatus { get; set; }

    /// <summary>
    /// The bookmark the instance waits on, or null when it waits on none.
    /// </summary>
    public string? Bookmark { get; set; }

    public List<ActivityIncident> Incidents { get; set; } = new();
}
