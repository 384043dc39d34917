/*
 * Checks UseProtoActor: it returns the same runtime feature for chaining and hands its delegate
 * the module's one ProtoActorFeature. Without a delegate, applying the module still registers an
 * ActorSystem.
 */
using Elsa.Extensions;
using Elsa.Features;
using Elsa.ProtoActor.Features;
using Elsa.Workflows.Runtime.Features;
using Microsoft.Extensions.DependencyInjection;
using Proto;
using Xunit;

namespace Elsa.ProtoActor.Tests;

public class UseProtoActorTests
{
    [Fact]
    public void HandsTheDelegateTheModulesOneFeatureAndReturnsTheRuntimeFeature()
    {
        var module = new Module(new ServiceCollection());
        var runtime = module.Configure<WorkflowRuntimeFeature>();
        ProtoActorFeature? configured = null;

        Assert.Same(runtime, runtime.UseProtoActor(feature => configured = feature));
        // Configure returns the same feature object on every call, so Same proves the delegate
        // received the module's own instance.
        Assert.Same(module.Configure<ProtoActorFeature>(), configured);
    }

    [Fact]
    public void WithoutADelegateStillSwitchesTheFeatureOn()
    {
        var services = new ServiceCollection();
        var module = new Module(services);

        module.Configure<WorkflowRuntimeFeature>().UseProtoActor();
        module.Apply();

        Assert.Contains(services, service => service.ServiceType == typeof(ActorSystem));
    }
}
