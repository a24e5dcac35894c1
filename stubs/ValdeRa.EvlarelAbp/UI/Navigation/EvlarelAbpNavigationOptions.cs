// Stand-in for the UI framework's navigation options: the contributors that build the main menu.
namespace ValdeRa.EvlarelAbp.UI.Navigation;

public class EvlarelAbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}
