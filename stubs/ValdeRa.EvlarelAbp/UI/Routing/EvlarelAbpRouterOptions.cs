// Stand-in for the UI framework's router options: the assemblies whose pages the host's router adds.
using System.Reflection;

namespace ValdeRa.EvlarelAbp.UI.Routing;

public class EvlarelAbpRouterOptions
{
    public List<Assembly> AdditionalAssemblies { get; } = new();
}
