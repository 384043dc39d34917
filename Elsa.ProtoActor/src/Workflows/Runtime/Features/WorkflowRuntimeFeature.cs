using Elsa.Features;
using Microsoft.Extensions.DependencyInjection;

namespace Elsa.Workflows.Runtime.Features;

/// <summary>
/// The workflow runtime.
/// </summary>
public class WorkflowRuntimeFeature : FeatureBase
{
    public WorkflowRuntimeFeature(Module module) : base(module)
    {
    }

    /// <summary>
    /// Registers the runner that the host adds its workflows to.
    /// </summary>
    public override void Apply() => Module.Services.AddSingleton<WorkflowRunner>();
}
