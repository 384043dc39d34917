using Elsa.ProtoActor.Features;
using Elsa.Workflows.Runtime.Features;

namespace Elsa.Extensions;

/// <summary>
/// Provides extensions to the workflow runtime feature.
/// </summary>
public static class WorkflowRuntimeFeatureExtensions
{
    /// <summary>
    /// Configures the workflow runtime to use Proto.Actor.
    /// </summary>
    public static WorkflowRuntimeFeature UseProtoActor(this WorkflowRuntimeFeature feature, Action<ProtoActorFeature>? configure = default)
    {
        // A null configure delegate is passed through unchanged, so calling UseProtoActor() with
        // no argument still enables the feature with its defaults.
        feature.Module.Configure<ProtoActorFeature>(configure);
        // Returns the same feature so further runtime configuration calls can be chained.
        return feature;
    }
}
