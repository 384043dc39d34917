namespace Elsa.Features;

/// <summary>
/// Base for a feature of a module.
/// </summary>
public abstract class FeatureBase
{
    protected FeatureBase(Module module)
    {
        Module = module;
    }

    /// <summary>
    /// The module this feature was created with.
    /// </summary>
    public Module Module { get; }

    /// <summary>
    /// Adds the feature's services to the module.
    /// </summary>
    public virtual void Apply()
    {
    }
}
