// Stand-in for the component library's breadcrumb item: a label, and the address it links to when it has one.
namespace ValdeRa.VelneNix.Components.Navigation;

public record SbBreadcrumbItem(string Label, string? Href = null);
