using Elsa.Extensions;
using Elsa.Features;
using Elsa.ProtoActor.Grains;
using Elsa.ProtoActor.ProtoBuf;
using Elsa.Workflows;
using Microsoft.Extensions.DependencyInjection;
using Proto;
using Proto.Cluster;
using Proto.Cluster.SingleNode;
using Proto.Remote;
using Proto.Remote.GrpcNet;

namespace Elsa.ProtoActor.Features;

/// <summary>
/// Runs workflow instances as actors on a Proto.Actor cluster.
/// </summary>
public class ProtoActorFeature : FeatureBase
{
    public ProtoActorFeature(Module module) : base(module)
    {
    }

    /// <summary>
    /// Registers the actor system with its cluster, the cluster, and a factory of workflow instance
    /// clients by instance id. The host starts the cluster member and shuts it down.
    /// </summary>
    public override void Apply()
    {
        Module.Services.AddSingleton(sp =>
        {
            var runner = sp.GetRequiredService<WorkflowRunner>();
            var remoteConfig = RemoteConfig.BindToLocalhost().WithProtoMessages(WorkflowInstanceMessagesReflection.Descriptor, SharedReflection.Descriptor);
            var workflowInstanceProps = Props.FromProducer(() => new WorkflowInstanceActor((context, _) => new WorkflowInstanceImpl(context, runner)));
            var clusterConfig = ClusterConfig.Setup("elsa", new SingleNodeProvider(), new SingleNodeLookup())
                .WithClusterKind("Elsa.ProtoActor.ProtoBuf.WorkflowInstance", workflowInstanceProps);
            return new ActorSystem().WithRemote(remoteConfig).WithCluster(clusterConfig);
        });
        Module.Services.AddSingleton(sp => sp.GetRequiredService<ActorSystem>().Cluster());
        Module.Services.AddSingleton<Func<string, WorkflowInstanceClient>>(sp => sp.GetRequiredService<Cluster>().GetNamedWorkflowInstanceClient);
    }
}
