/*
 * Connects the demo to the host: the pages in this assembly are added to the router, and the
 * demo's menu contributor is added to the navigation, once the localization module it depends on
 * is set up.
 */
using ValdeRa.EvlarelAbp.UI.Navigation;
using ValdeRa.EvlarelAbp.UI.Routing;
using ValdeRa.VelneNix.Demo.Menus;
using Volo.Abp.Modularity;

namespace ValdeRa.VelneNix.Demo;

[DependsOn(typeof(VelneNixDemoLocalizationModule))]
public class VelneNixDemoModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<EvlarelAbpRouterOptions>(options =>
        {
            options.AdditionalAssemblies.Add(typeof(VelneNixDemoModule).Assembly);
        });
        Configure<EvlarelAbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new VelneNixDemoMenuContributor());
        });
    }
}
