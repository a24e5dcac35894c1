// Stand-in for the UI framework's component base class; the demo's components only derive from it.
using Microsoft.AspNetCore.Components;

namespace ValdeRa.EvlarelAbp.UI.Blazor;

public abstract class EvlarelAbpComponentBase : ComponentBase
{
}
