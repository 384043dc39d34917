using System.Collections.Generic;

namespace Elsa.Workflows.Management.Services;

/// <summary>
/// Represents the resulting containing the workflow definitions that reference and are referenced by the specified workflow definition.
/// </summary>
/// <param name="ReferencedDefinitionId">The ID of the workflow definition that is being referenced.</param>
/// <param name="ReferencingDefinitionIds">The IDs of all workflow definitions that are referencing the specified workflow definition.</param>
internal record WorkflowReferences(string ReferencedDefinitionId, ICollection<string> ReferencingDefinitionIds);
