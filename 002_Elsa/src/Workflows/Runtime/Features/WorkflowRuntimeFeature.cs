using Elsa.Features;

namespace Elsa.Workflows.Runtime.Features;

/// <summary>
/// The workflow runtime.
/// </summary>
public class WorkflowRuntimeFeature : FeatureBase
{
    public WorkflowRuntimeFeature(Module module) : base(module)
    {
    }
}
