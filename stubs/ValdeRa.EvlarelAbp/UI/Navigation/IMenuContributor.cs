// Stand-in for the UI framework's menu contributor API.
namespace ValdeRa.EvlarelAbp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class MenuConfigurationContext
{
    public MenuConfigurationContext(ApplicationMenuItem menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        ServiceProvider = serviceProvider;
    }

    public ApplicationMenuItem Menu { get; }

    public IServiceProvider ServiceProvider { get; }
}

public class ApplicationMenuItem
{
    public ApplicationMenuItem(string name, string displayName, string? url = null)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
    }

    public string Name { get; }

    public string DisplayName { get; }

    public string? Url { get; }

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}
