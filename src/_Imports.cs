/*
 * Holds an empty Execute method and a private property L that receives an injected string
 * localizer keyed to VelneNixDemoResource.
 */
using ValdeRa.VelneNix.Demo.Localization;

using Microsoft.Extensions.Localization;

namespace ValdeRa.VelneNix.Demo
{
    #line hidden
    public class _Imports
    {
        protected void Execute()
        {
        }

        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
    }
}
