using Elsa.Features;

namespace Elsa.ProtoActor.Features;

/// <summary>
/// Runs workflow instances as actors on a Proto.Actor cluster.
/// </summary>
public class ProtoActorFeature : FeatureBase
{
    public ProtoActorFeature(Module module) : base(module)
    {
    }
}
