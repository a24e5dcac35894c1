using ValdeRa.VelneNix.Demo.Localization;

using Microsoft.Extensions.Localization;

namespace ValdeRa.VelneNix.Demo {
    [global::Volo.Abp.Modularity.DependsOnAttribute(typeof(global::ValdeRa.VelneNix.Demo.VelneNixDemoLocalizationModule))]
    public class VelneNixDemoModule : global::Volo.Abp.Modularity.AbpModule
    {
                        public override void ConfigureServices(global::Volo.Abp.Modularity.ServiceConfigurationContext context)
                        {
                            Configure<global::ValdeRa.EvlarelAbp.UI.Routing.EvlarelAbpRouterOptions>((global::ValdeRa.EvlarelAbp.UI.Routing.EvlarelAbpRouterOptions options) =>
                            {
                                options.AdditionalAssemblies.Add(typeof(global::ValdeRa.VelneNix.Demo.VelneNixDemoModule).Assembly);
                            });
                            Configure<global::ValdeRa.EvlarelAbp.UI.Navigation.EvlarelAbpNavigationOptions>((global::ValdeRa.EvlarelAbp.UI.Navigation.EvlarelAbpNavigationOptions options) =>
                            {
                                options.MenuContributors.Add(new global::ValdeRa.VelneNix.Demo.Menus.VelneNixDemoMenuContributor());
                            });
                        }
    }
}
