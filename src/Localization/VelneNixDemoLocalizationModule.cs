/*
 * Registers the .NET string localizers that the menu's IStringLocalizer<VelneNixDemoResource> is
 * resolved from.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace ValdeRa.VelneNix.Demo;

public class VelneNixDemoLocalizationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
    }
}
