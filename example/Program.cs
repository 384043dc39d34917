// Does what a host does: switches the workflow runtime to Proto.Actor, registers one workflow, starts
// the cluster member and calls workflow instances through the handed-on client factory.
using System.Text.Json;
using Elsa.Extensions;
using Elsa.Features;
using Elsa.ProtoActor.ProtoBuf;
using Elsa.Workflows;
using Elsa.Workflows.Runtime.Features;
using Microsoft.Extensions.DependencyInjection;
using Proto.Cluster;

var services = new ServiceCollection();
var module = new Module(services);
// Apply must run before BuildServiceProvider so the Proto.Actor registrations reach the provider.
module.Configure<WorkflowRuntimeFeature>(runtime => runtime.UseProtoActor());
module.Apply();
var provider = services.BuildServiceProvider();

// An order over 1000 waits on an approval; a missing amount faults the instance.
provider.GetRequiredService<WorkflowRunner>().Workflows["order"] = (state, _) =>
{
    // The delegate returns the bookmark to wait on, or null to finish, so a resume on "approval"
    // finishes the order.
    if (state.Bookmark == "approval")
        return null;
    // The throw turns the instance faulted with one incident rather than failing the call.
    if (!state.Input.TryGetValue("amount", out var amount))
        throw new InvalidOperationException("The order has no amount.");
    // An amount of 20 gives null and finishes, while 5000 exceeds 1000 and suspends on "approval".
    return ((JsonElement)amount).GetDecimal() > 1000 ? "approval" : null;
};

var cluster = provider.GetRequiredService<Cluster>();
// The member must be started before any client call can reach an actor.
await cluster.StartMemberAsync();
var client = provider.GetRequiredService<Func<string, WorkflowInstanceClient>>();
// The same token covers every call below and cancels them after 30 seconds.
var ct = new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token;

ProtoCreateAndRunWorkflowInstanceRequest Order(string id, string? amount)
{
    var request = new ProtoCreateAndRunWorkflowInstanceRequest { WorkflowDefinitionHandle = new() { DefinitionId = "order" }, WorkflowInstanceId = id, Input = new() };
    if (amount != null)
        request.Input.Data["amount"] = new ProtoJson { Text = amount };
    return request;
}

Console.WriteLine($"small: {await client("small").CreateAndRun(Order("small", "20"), ct)}");
Console.WriteLine($"large: {await client("large").CreateAndRun(Order("large", "5000"), ct)}");
Console.WriteLine($"broken: {await client("broken").CreateAndRun(Order("broken", null), ct)}");
// The same identity reaches the suspended "large" instance, and the bookmark resumes it to
// finished.
Console.WriteLine($"large approved: {await client("large").Run(new ProtoRunWorkflowInstanceRequest { BookmarkId = "approval" }, ct)}");

await client("pending").CreateAndRun(Order("pending", "2000"), ct);
var exported = await client("pending").ExportState(ct);
Console.WriteLine($"pending exported: {exported}");
// The copy receives pending's exported state, so it is suspended on "approval" without ever being
// created.
await client("copy").ImportState(new ProtoImportWorkflowStateRequest { SerializedWorkflowState = exported.SerializedWorkflowState }, ct);
Console.WriteLine($"copy approved: {await client("copy").Run(new ProtoRunWorkflowInstanceRequest { BookmarkId = "approval" }, ct)}");

await client("pending").Cancel(ct);
Console.WriteLine($"pending cancelled: {await client("pending").ExportState(ct)}");
// After Stop, the ExportState call below throws because the instance no longer has state.
await client("pending").Stop(ct);
try
{
    await client("pending").ExportState(ct);
}
catch (Exception e)
{
    // Only the first line is printed, because the message can run over several lines.
    Console.WriteLine($"pending stopped: {e.Message.Split(Environment.NewLine)[0]}");
}

await cluster.ShutdownAsync();
