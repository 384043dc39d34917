/*
 * Runs one workflow instance as a cluster actor that keeps a single WorkflowState in memory.
 * Create, CreateAndRun and ImportState are the only calls that set that state, so one of them must
 * come before Run, Cancel or ExportState. Run merges the request's input and properties into the
 * state and passes the state to the runner. It then turns the resulting sub-status into the
 * reply's status. Cancel changes only the state, and Stop ends the actor.
 */
using System.Text.Json;
using Elsa.ProtoActor.ProtoBuf;
using Elsa.Workflows;
using Google.Protobuf.Collections;
using Proto;
using Proto.Cluster;

namespace Elsa.ProtoActor.Grains;

/// <summary>
/// The workflow instance actor's operations: holds one instance's state and runs it with the runner.
/// </summary>
public class WorkflowInstanceImpl : WorkflowInstanceBase
{
    private readonly WorkflowRunner _runner;
    /// <summary>
    /// Stays null until Create, CreateAndRun or ImportState sets it, and every other operation
    /// reads it through State.
    /// </summary>
    private WorkflowState? _state;

    public WorkflowInstanceImpl(IContext context, WorkflowRunner runner) : base(context)
    {
        _runner = runner;
    }

    /// <summary>
    /// Throwing here rather than returning null means Run, Cancel or ExportState on an instance
    /// that has no state fails with its identity in the message, which the stopped-instance test
    /// checks for as "not created".
    /// </summary>
    private WorkflowState State => _state ?? throw new InvalidOperationException($"Workflow instance {Context.ClusterIdentity()?.Identity} was not created.");

    public override Task<ProtoCreateWorkflowInstanceResponse> Create(ProtoCreateWorkflowInstanceRequest request)
    {
        // The Has checks keep an unset optional field null, while a field set to an empty string
        // still arrives as the empty string.
        Create(request.WorkflowDefinitionHandle, request.WorkflowInstanceId, request.HasCorrelationId ? request.CorrelationId : null, request.HasParentId ? request.ParentId : null, request.Input?.Data, request.Properties?.Data);
        return Task.FromResult(new ProtoCreateWorkflowInstanceResponse());
    }

    public override Task<ProtoRunWorkflowInstanceResponse> Run(ProtoRunWorkflowInstanceRequest request)
    {
        // Keys in the request overwrite stored values and all other keys are kept, so a resume can
        // add input without repeating earlier input.
        Merge(State.Input, request.Input?.Data);
        Merge(State.Properties, request.Properties?.Data);
        return Run(request.HasBookmarkId ? request.BookmarkId : null, request.ActivityHandle, request.HasTriggerActivityId ? request.TriggerActivityId : null);
    }

    public override Task<ProtoRunWorkflowInstanceResponse> CreateAndRun(ProtoCreateAndRunWorkflowInstanceRequest request)
    {
        Create(request.WorkflowDefinitionHandle, request.WorkflowInstanceId, request.HasCorrelationId ? request.CorrelationId : null, request.HasParentId ? request.ParentId : null, request.Input?.Data, request.Properties?.Data);
        // No bookmark is passed because a freshly created instance has nothing to resume.
        return Run(null, request.ActivityHandle, request.HasTriggerActivityId ? request.TriggerActivityId : null);
    }

    public override Task Stop()
    {
        // After this, a call to the same identity reaches an actor with no state and gets the "not
        // created" error from State.
        Context.Stop(Context.Self);
        return Task.CompletedTask;
    }

    public override Task Cancel()
    {
        // The runner is not called, so the state is marked cancelled without any workflow code
        // running.
        State.SubStatus = WorkflowSubStatus.Cancelled;
        State.Bookmark = null;
        return Task.CompletedTask;
    }

    public override Task<ProtoExportWorkflowStateResponse> ExportState() =>
        Task.FromResult(new ProtoExportWorkflowStateResponse { SerializedWorkflowState = new ProtoJson { Text = JsonSerializer.Serialize(State) } });

    public override Task ImportState(ProtoImportWorkflowStateRequest request)
    {
        // The whole state is replaced, including its Id, so importing under another identity keeps
        // the source instance's Id.
        _state = JsonSerializer.Deserialize<WorkflowState>(request.SerializedWorkflowState.Text);
        return Task.CompletedTask;
    }

    private void Create(ProtoWorkflowDefinitionHandle handle, string instanceId, string? correlationId, string? parentId, MapField<string, ProtoJson>? input, MapField<string, ProtoJson>? properties)
    {
        // Builds a new state each time, so calling Create again discards any earlier input,
        // bookmark and incidents.
        _state = new WorkflowState { Id = instanceId, DefinitionId = handle.DefinitionId, CorrelationId = correlationId, ParentId = parentId };
        Merge(_state.Input, input);
        Merge(_state.Properties, properties);
    }

    private Task<ProtoRunWorkflowInstanceResponse> Run(string? bookmarkId, ProtoActivityHandle? activityHandle, string? triggerActivityId)
    {
        // An activity handle wins over the trigger id, so a handle of "start" with a trigger of
        // "trigger" runs from "start".
        _runner.Run(State, bookmarkId, activityHandle?.ActivityId ?? triggerActivityId);
        var response = new ProtoRunWorkflowInstanceResponse
        {
            Status = State.SubStatus is WorkflowSubStatus.Pending or WorkflowSubStatus.Executing or WorkflowSubStatus.Suspended ? ProtoWorkflowStatus.WorkflowStatusRunning : ProtoWorkflowStatus.WorkflowStatusFinished,
            SubStatus = (ProtoWorkflowSubStatus)State.SubStatus
        };
        response.Incidents.AddRange(State.Incidents.Select(incident => new ProtoActivityIncident { ActivityId = incident.ActivityId, Message = incident.Message }));
        return Task.FromResult(response);
    }

    // Each value is JSON text; it is held parsed, so the workflows read it as a JsonElement.
    private static void Merge(Dictionary<string, object> target, MapField<string, ProtoJson>? source)
    {
        // A null map is treated as empty, and text that is not valid JSON makes the deserialiser
        // throw.
        foreach (var (key, value) in source ?? new MapField<string, ProtoJson>())
            target[key] = JsonSerializer.Deserialize<JsonElement>(value.Text);
    }
}
