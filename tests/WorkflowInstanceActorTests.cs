/*
 * Runs the workflow instance actor end to end on one cluster member that all tests share. The
 * fixture registers an "order" workflow and starts the member before the first test, then shuts it
 * down after the last. Each test uses its own instance identity, so state left by one test does
 * not reach another. Requests go through the clients as a host would send them, and results are
 * checked on replies or on exported state.
 */
using System.Text.Json;
using Elsa.Extensions;
using Elsa.Features;
using Elsa.ProtoActor.ProtoBuf;
using Elsa.Workflows;
using Elsa.Workflows.Runtime.Features;
using Microsoft.Extensions.DependencyInjection;
using Proto.Cluster;
using Xunit;

namespace Elsa.ProtoActor.Tests;

/// <summary>
/// One cluster member for the test class, set up as a host does.
/// </summary>
public class ClusterFixture : IAsyncLifetime
{
    public ClusterFixture()
    {
        var services = new ServiceCollection();
        var module = new Module(services);
        module.Configure<WorkflowRuntimeFeature>(runtime => runtime.UseProtoActor());
        module.Apply();
        // The "order" workflow is registered after the provider is built, on the runner instance
        // that the provider hands out.
        Provider = services.BuildServiceProvider();
        // An order over 1000 waits on an approval; a missing amount faults the instance.
        Provider.GetRequiredService<WorkflowRunner>().Workflows["order"] = (state, _) =>
            state.Bookmark == "approval" ? null : ((JsonElement)state.Input["amount"]).GetInt32() > 1000 ? "approval" : null;
    }

    public ServiceProvider Provider { get; }

    public Cluster Cluster => Provider.GetRequiredService<Cluster>();

    /// <summary>
    /// Each call resolves the client factory and returns a client for the given identity, so the
    /// same id always reaches the same actor.
    /// </summary>
    public WorkflowInstanceClient Client(string id) => Provider.GetRequiredService<Func<string, WorkflowInstanceClient>>()(id);

    /// <summary>
    /// xUnit awaits this before the first test and DisposeAsync after the last, so every test runs
    /// against a started member.
    /// </summary>
    public Task InitializeAsync() => Cluster.StartMemberAsync();

    public Task DisposeAsync() => Cluster.ShutdownAsync();
}

public class WorkflowInstanceActorTests : IClassFixture<ClusterFixture>
{
    private readonly ClusterFixture _fixture;
    /// <summary>
    /// xUnit builds a new test class for each test, so each test gets its own 30-second token.
    /// </summary>
    private readonly CancellationToken _ct = new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token;

    public WorkflowInstanceActorTests(ClusterFixture fixture)
    {
        _fixture = fixture;
    }

    /// <summary>
    /// The amount is written as JSON number text, which the workflow reads with GetInt32.
    /// </summary>
    private static ProtoInput Amount(int amount) => new() { Data = { ["amount"] = new ProtoJson { Text = amount.ToString() } } };

    private Task<ProtoRunWorkflowInstanceResponse> CreateAndRun(string id, ProtoInput? input, string definitionId = "order") =>
        _fixture.Client(id).CreateAndRun(new ProtoCreateAndRunWorkflowInstanceRequest { WorkflowDefinitionHandle = new() { DefinitionId = definitionId }, WorkflowInstanceId = id, Input = input }, _ct);

    /// <summary>
    /// Reads the exported JSON back into a WorkflowState so tests can assert on single fields.
    /// </summary>
    private async Task<WorkflowState> Export(string id) => JsonSerializer.Deserialize<WorkflowState>((await _fixture.Client(id).ExportState(_ct)).SerializedWorkflowState.Text)!;

    [Fact]
    public async Task CreateAndRunSuspendsAndRunWithItsBookmarkFinishes()
    {
        var suspended = await CreateAndRun("large", Amount(5000));
        // An unknown bookmark fails with its name in the message, and the instance stays suspended
        // so the "approval" run that follows still finishes.
        var wrongBookmark = await Assert.ThrowsAsync<Exception>(() => _fixture.Client("large").Run(new ProtoRunWorkflowInstanceRequest { BookmarkId = "other" }, _ct));
        var finished = await _fixture.Client("large").Run(new ProtoRunWorkflowInstanceRequest { BookmarkId = "approval" }, _ct);

        Assert.Equal((ProtoWorkflowStatus.WorkflowStatusRunning, ProtoWorkflowSubStatus.WorkflowSubStatusSuspended), (suspended.Status, suspended.SubStatus));
        Assert.Contains("'other'", wrongBookmark.Message);
        Assert.Equal((ProtoWorkflowStatus.WorkflowStatusFinished, ProtoWorkflowSubStatus.WorkflowSubStatusFinished), (finished.Status, finished.SubStatus));
    }

    [Fact]
    public async Task CreateThenRunHandsTheWorkflowItsInput()
    {
        var client = _fixture.Client("created");
        await client.Create(new ProtoCreateWorkflowInstanceRequest { WorkflowDefinitionHandle = new() { DefinitionId = "order" }, WorkflowInstanceId = "created", CorrelationId = "c" }, _ct);

        // The input arrives only with Run, and Run merges it before the workflow runs, so 5000
        // still suspends the instance.
        var response = await client.Run(new ProtoRunWorkflowInstanceRequest { Input = Amount(5000) }, _ct);

        Assert.Equal(ProtoWorkflowSubStatus.WorkflowSubStatusSuspended, response.SubStatus);
        Assert.Equal("c", (await Export("created")).CorrelationId);
    }

    [Fact]
    public async Task WorkflowThatThrowsFaultsWithAnIncident()
    {
        // With no input, the workflow's indexer finds no "amount" and throws, and the instance
        // faults with one incident whose ActivityId is the definition id "order".
        var response = await CreateAndRun("no-amount", null);

        Assert.Equal((ProtoWorkflowStatus.WorkflowStatusFinished, ProtoWorkflowSubStatus.WorkflowSubStatusFaulted), (response.Status, response.SubStatus));
        Assert.Equal("order", Assert.Single(response.Incidents).ActivityId);
    }

    [Fact]
    public async Task CancelShowsInTheExportedState()
    {
        // The instance is first suspended at 5000 so that cancelling also clears a real bookmark.
        await CreateAndRun("cancelled", Amount(5000));

        await _fixture.Client("cancelled").Cancel(_ct);

        var state = await Export("cancelled");
        Assert.Equal(WorkflowSubStatus.Cancelled, state.SubStatus);
        Assert.Null(state.Bookmark);
    }

    [Fact]
    public async Task ImportedStateUnderAnotherIdExportsTheSame()
    {
        await CreateAndRun("original", Amount(5000));
        var exported = await _fixture.Client("original").ExportState(_ct);

        // The imported state keeps the original's Id, so the copy's export text matches the
        // original's exactly.
        await _fixture.Client("copy").ImportState(new ProtoImportWorkflowStateRequest { SerializedWorkflowState = exported.SerializedWorkflowState }, _ct);

        Assert.Equal(exported, await _fixture.Client("copy").ExportState(_ct));
    }

    [Fact]
    public async Task StoppedInstanceIsNoLongerCreated()
    {
        // An amount of 20 finishes at once, which shows Stop needs no pending work.
        await CreateAndRun("stopped", Amount(20));

        await _fixture.Client("stopped").Stop(_ct);

        // The error comes from the State getter, because the stopped identity no longer holds
        // state.
        var error = await Assert.ThrowsAsync<Exception>(() => _fixture.Client("stopped").ExportState(_ct));
        Assert.Contains("not created", error.Message);
    }

    [Fact]
    public async Task UnknownDefinitionReachesTheClientAsAnException()
    {
        // The "missing" definition has no registered workflow, and the failure reaches the caller
        // as an exception that names the definition in quotes.
        var error = await Assert.ThrowsAsync<Exception>(() => CreateAndRun("unknown", null, "missing"));

        Assert.Contains("'missing'", error.Message);
    }

    [Fact]
    public async Task RequestOutOfRangeGetsAnErrorReply()
    {
        // Sends a raw grain request with a method index the grain does not handle and no payload,
        // which must produce an error reply rather than a thrown exception.
        var reply = await _fixture.Cluster.RequestAsync<object>("WorkflowInstanceActor-x", "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", new GrainRequestMessage(7, null), _ct);

        Assert.IsType<GrainErrorResponse>(reply);
    }
}
