// Stand-in for the workflow engine, which is not in this repository: the host registers each workflow
// as a delegate, and Run keeps the instance's sub-status, bookmark and incidents as the engine would.
namespace Elsa.Workflows;

/// <summary>
/// Runs workflow instances against the host's workflows.
/// </summary>
public class WorkflowRunner
{
    /// <summary>
    /// The host's workflows by definition id. Each gets the state and the activity to start at (null:
    /// from the start) and returns the bookmark it now waits on, or null when it is done.
    /// </summary>
    public Dictionary<string, Func<WorkflowState, string?, string?>> Workflows { get; } = new();

    public void Run(WorkflowState state, string? bookmarkId, string? activityId)
    {
        if (!Workflows.TryGetValue(state.DefinitionId, out var workflow))
            throw new InvalidOperationException($"Unknown workflow definition '{state.DefinitionId}'.");
        if (bookmarkId != null && bookmarkId != state.Bookmark)
            throw new InvalidOperationException($"Workflow instance '{state.Id}' does not wait on bookmark '{bookmarkId}'.");

        state.SubStatus = WorkflowSubStatus.Executing;
        try
        {
            state.Bookmark = workflow(state, activityId);
            state.SubStatus = state.Bookmark == null ? WorkflowSubStatus.Finished : WorkflowSubStatus.Suspended;
        }
        catch (Exception e)
        {
            state.SubStatus = WorkflowSubStatus.Faulted;
            state.Incidents.Add(new ActivityIncident(activityId ?? state.DefinitionId, e.Message));
        }
    }
}
