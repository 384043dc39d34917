using Microsoft.Extensions.DependencyInjection;

namespace Elsa.Features;

/// <summary>
/// A module of features that add their services to the host's service collection.
/// </summary>
public class Module
{
    private readonly Dictionary<Type, FeatureBase> _features = new();

    public Module(IServiceCollection services)
    {
        Services = services;
    }

    /// <summary>
    /// The host's services, which the features add to when applied.
    /// </summary>
    public IServiceCollection Services { get; }

    /// <summary>
    /// Gets the module's one feature of type T, creating it on first use, and hands it to configure when one is given.
    /// </summary>
    public T Configure<T>(Action<T>? configure = default) where T : FeatureBase
    {
        if (!_features.TryGetValue(typeof(T), out var feature))
            _features[typeof(T)] = feature = (T)Activator.CreateInstance(typeof(T), this)!;
        configure?.Invoke((T)feature);
        return (T)feature;
    }

    /// <summary>
    /// Has each configured feature add its services.
    /// </summary>
    public void Apply()
    {
        foreach (var feature in _features.Values)
            feature.Apply();
    }
}
