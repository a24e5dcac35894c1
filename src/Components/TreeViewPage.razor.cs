/*
 * Renders a demo page for the SbTreeView component with seven live example sections. Each section
 * gives a tree view an in-memory hierarchy plus selector delegates for the label and children, and
 * optionally for the icon, expansion, selection or checkboxes. The page's fields hold both the
 * sample data and the interaction state: the selected node, selected employee, selected file and
 * checked set. The tree views report changes through EventCallbacks that write those fields, after
 * which the page re-renders and shows the matching alert, card or footer. Constant strings beside
 * each example are passed to DemoSection as display text, and BuildRenderTree builds all the
 * markup by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Navigation;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
	/// <summary>
	/// Registers the component with the router at this path; the class derives from ComponentBase
	/// directly, and all of its output comes from the BuildRenderTree override at the end.
	/// </summary>
	[Route("/demo/velnenix/tree-view")]
	public class TreeViewPage : ComponentBase
	{
        /// <summary>
        /// Filled in by dependency injection after construction; default! only silences the
        /// nullable warning, so L can't be read from a constructor or field initializer.
        /// </summary>
        [Inject]
        private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// Checked set for the checkbox example. FileNode doesn't override Equals or GetHashCode,
        /// so membership is by object reference and two nodes with the same Name are separate
        /// entries. The field is replaced with the set the tree view reports; this page never adds
        /// to it itself.
        /// </summary>
        private HashSet<FileNode> _checkedNodes = new();
        /// <summary>
        /// Sample hierarchy used by the basic, selection and checkbox examples. All three tree
        /// views receive this same list instance, so _selectedNode and _checkedNodes hold these
        /// exact node objects. Nodes here keep the default Type "file" and a null Icon.
        /// </summary>
        private List<FileNode> _fileSystem = new()
        {
            new FileNode
            {
                Name = "Documents",
                Children = new()
                {
                    new FileNode { Name = "Resume.pdf" },
                    new FileNode { Name = "Cover Letter.docx" }
                }
            },
            new FileNode
            {
                Name = "Pictures",
                Children = new()
                {
                    new FileNode
                    {
                        // The only third-level folder, giving the deepest path Pictures > Vacation
                        // > beach.jpg.
                        Name = "Vacation",
                        Children = new()
                        {
                            new FileNode { Name = "beach.jpg" },
                            new FileNode { Name = "sunset.jpg" }
                        }
                    },
                    new FileNode { Name = "profile.png" }
                }
            },
            new FileNode { Name = "Downloads" }
        };

        /// <summary>
        /// Separate data for the icons example; each node carries an icon name that the
        /// IconSelector returns unchanged.
        /// </summary>
        private List<FileNode> _fileSystemWithIcons = new()
        {
            new FileNode
            {
                Name = "Documents",
                Icon = "folder",
                Children = new()
                {
                    new FileNode { Name = "Resume.pdf", Icon = "file-text" },
                    new FileNode { Name = "Report.xlsx", Icon = "file-spreadsheet" }
                }
            },
            new FileNode
            {
                Name = "Pictures",
                Icon = "folder",
                Children = new()
                {
                    new FileNode { Name = "photo1.jpg", Icon = "image" },
                    new FileNode { Name = "photo2.png", Icon = "image" }
                }
            }
        };

        /// <summary>
        /// Selection for the selection example; it stays null until the tree view raises
        /// SelectedItemChanged, and while it is null no alert is rendered.
        /// </summary>
        private FileNode? _selectedNode;

        /// <summary>
        /// Project tree for the file-explorer example. Unlike the other FileNode lists it sets
        /// Type, which GetFileIcon maps to an icon and the footer prints after the selected name.
        /// </summary>
        private List<FileNode> _projectStructure = new()
        {
            new FileNode
            {
                Name = "src",
                Type = "folder",
                Children = new()
                {
                    new FileNode
                    {
                        Name = "components",
                        Type = "folder",
                        Children = new()
                        {
                            new FileNode { Name = "Button.razor", Type = "blazor" },
                            new FileNode { Name = "Card.razor", Type = "blazor" }
                        }
                    },
                    new FileNode { Name = "App.razor", Type = "blazor" },
                    new FileNode { Name = "Program.cs", Type = "csharp" }
                }
            },
            new FileNode { Name = "README.md", Type = "markdown" },
            new FileNode { Name = "package.json", Type = "json" }
        };

        /// <summary>
        /// Maps Type to an icon name by exact, case-sensitive comparisons tried in order, with
        /// "file" as the fallthrough. For example, "Program.cs" (csharp) gives "code",
        /// "package.json" (json) gives "braces" and "README.md" (markdown) gives "file-text". A
        /// node left at the default Type "file", or one typed "Folder", falls through to "file". It
        /// never returns null.
        /// </summary>
        private string GetFileIcon(FileNode node)
        {
            if (node.Type == "folder") return "folder";
            if (node.Type == "blazor" || node.Type == "csharp") return "code";
            if (node.Type == "markdown") return "file-text";
            if (node.Type == "json") return "braces";
            return "file";
        }

        /// <summary>
        /// Selection for the file explorer, separate from _selectedNode; when non-null, the
        /// explorer renders a footer showing its Name and Type.
        /// </summary>
        private FileNode? _selectedFile;

        /// <summary>
        /// Single-root org chart. IsManager decides the icon, so Alice, Bob and Eve get
        /// "user-check" and Charlie, Diana and Frank get "user". Department is not shown in the
        /// tree, only in the detail card for the selected employee.
        /// </summary>
        private List<Employee> _organization = new()
        {
            new Employee
            {
                Name = "Alice Johnson",
                Title = "CEO",
                Department = "Executive",
                IsManager = true,
                Reports = new()
                {
                    new Employee
                    {
                        Name = "Bob Smith",
                        Title = "CTO",
                        Department = "Technology",
                        IsManager = true,
                        Reports = new()
                        {
                            new Employee { Name = "Charlie Brown", Title = "Senior Developer", Department = "Engineering" },
                            new Employee { Name = "Diana Prince", Title = "DevOps Engineer", Department = "Engineering" }
                        }
                    },
                    new Employee
                    {
                        Name = "Eve Wilson",
                        Title = "CFO",
                        Department = "Finance",
                        IsManager = true,
                        Reports = new()
                        {
                            new Employee { Name = "Frank Miller", Title = "Accountant", Department = "Finance" }
                        }
                    }
                }
            }
        };

        /// <summary>
        /// Selected employee; when set, a card below the tree shows its name, title and department.
        /// </summary>
        private Employee? _selectedEmployee;

        /// <summary>
        /// Data for the default-expansion example. Only "Electronics" sets DefaultExpanded, so it
        /// is the only node for which the IsExpandedSelector returns true. Parent Count values are
        /// stored, not summed from children. They match here (50+75+25 = 150, 100+100 = 200), but
        /// editing a child count leaves the parent's label unchanged.
        /// </summary>
        private List<Category> _categories = new()
        {
            new Category
            {
                Name = "Electronics",
                Count = 150,
                DefaultExpanded = true,
                SubCategories = new()
                {
                    new Category { Name = "Computers", Count = 50 },
                    new Category { Name = "Phones", Count = 75 },
                    new Category { Name = "Tablets", Count = 25 }
                }
            },
            new Category
            {
                Name = "Clothing",
                Count = 200,
                SubCategories = new()
                {
                    new Category { Name = "Men", Count = 100 },
                    new Category { Name = "Women", Count = 100 }
                }
            }
        };

        /// <summary>
        /// Shared node type for the three file datasets. Children starts as an empty list rather
        /// than null, so the ChildSelector lambdas return null only if someone assigns null
        /// explicitly.
        /// </summary>
        private class FileNode
        {
            public string Name { get; set; } = "";
            /// <summary>
            /// The default "file" matches no GetFileIcon branch and reaches the "file" result by
            /// fallthrough.
            /// </summary>
            public string Type { get; set; } = "file";
            /// <summary>
            /// Only _fileSystemWithIcons sets this; the other FileNode lists leave it null.
            /// </summary>
            public string? Icon { get; set; }
            public List<FileNode> Children { get; set; } = new();
        }

        /// <summary>
        /// Reports starts empty, and IsManager is set independently of it, so the icon depends only
        /// on IsManager and not on whether reports exist.
        /// </summary>
        private class Employee
        {
            public string Name { get; set; } = "";
            public string Title { get; set; } = "";
            public string Department { get; set; } = "";
            public bool IsManager { get; set; }
            public List<Employee> Reports { get; set; } = new();
        }

        /// <summary>
        /// SubCategories starts empty and DefaultExpanded starts false, so a category expands
        /// initially only when it opts in.
        /// </summary>
        private class Category
        {
            public string Name { get; set; } = "";
            public int Count { get; set; }
            public bool DefaultExpanded { get; set; }
            public List<Category> SubCategories { get; set; } = new();
        }

        /// <summary>
        /// These constants are display text only. Each ...Code string goes to DemoSection as
        /// SourceCode and each ...CodeBehind as RelatedCode, and none of them is compiled or run.
        /// Doubled quotes in the verbatim literals yield single quote characters, and editing the
        /// text changes only what readers see, not the live example.
        /// </summary>
        private const string basicCodeBehind = @"private List<FileNode> _fileSystem = new()
{
    new FileNode
    {
        Name = ""Documents"",
        Children = new()
        {
            new FileNode { Name = ""Resume.pdf"" },
            new FileNode { Name = ""Cover Letter.docx"" }
        }
    },
    new FileNode { Name = ""Downloads"" }
};

private class FileNode
{
    public string Name { get; set; } = """";
    public List<FileNode> Children { get; set; } = new();
}";

        private const string basicCode = @"<SbTreeView TItem=""FileNode""
           Items=""@_fileSystem""
           TextSelector=""@(node => node.Name)""
           ChildSelector=""@(node => node.Children)"" />";

        private const string iconsCodeBehind = @"private List<FileNode> _fileSystemWithIcons = new()
{
    new FileNode
    {
        Name = ""Documents"",
        Icon = ""folder"",
        Children = new()
        {
            new FileNode { Name = ""Resume.pdf"", Icon = ""file-text"" }
        }
    }
};

private class FileNode
{
    public string Name { get; set; } = """";
    public string? Icon { get; set; }
    public List<FileNode> Children { get; set; } = new();
}";

        private const string iconsCode = @"<SbTreeView TItem=""FileNode""
           Items=""@_fileSystemWithIcons""
           TextSelector=""@(node => node.Name)""
           ChildSelector=""@(node => node.Children)""
           IconSelector=""@(node => node.Icon)"" />";

        private const string selectionCodeBehind = @"private FileNode? _selectedNode;";

        private const string selectionCode = @"<SbTreeView TItem=""FileNode""
           Items=""@_fileSystem""
           TextSelector=""@(node => node.Name)""
           ChildSelector=""@(node => node.Children)""
           @bind-SelectedItem=""_selectedNode"" />

@if (_selectedNode != null)
{
    <SbAlert>Selected: @_selectedNode.Name</SbAlert>
}";

        private const string checkboxesCodeBehind = @"private HashSet<FileNode> _checkedNodes = new();";

        private const string checkboxesCode = @"<SbTreeView TItem=""FileNode""
           Items=""@_fileSystem""
           TextSelector=""@(node => node.Name)""
           ChildSelector=""@(node => node.Children)""
           ShowCheckboxes=""true""
           @bind-CheckedItems=""_checkedNodes"" />";

        private const string orgCodeBehind = @"private Employee? _selectedEmployee;

private List<Employee> _organization = new()
{
    new Employee
    {
        Name = ""Alice Johnson"",
        Title = ""CEO"",
        Reports = new()
        {
            new Employee { Name = ""Bob Smith"", Title = ""CTO"" }
        }
    }
};

private class Employee
{
    public string Name { get; set; } = """";
    public string Title { get; set; } = """";
    public bool IsManager { get; set; }
    public List<Employee> Reports { get; set; } = new();
}";

        private const string orgCode = @"<SbTreeView TItem=""Employee""
           Items=""@_organization""
           TextSelector=""@(emp => emp.Name)""
           ChildSelector=""@(emp => emp.Reports)""
           IconSelector=""@(emp => emp.IsManager ? ""user-check"" : ""user"")""
           @bind-SelectedItem=""_selectedEmployee"" />";

        private const string explorerCodeBehind = @"private FileNode? _selectedFile;

private string GetFileIcon(FileNode node)
{
    if (node.Type == ""folder"") return ""folder"";
    if (node.Type == ""code"") return ""code"";
    return ""file"";
}";

        private const string explorerCode = @"<SbTreeView TItem=""FileNode""
           Items=""@_projectStructure""
           TextSelector=""@(node => node.Name)""
           ChildSelector=""@(node => node.Children)""
           IconSelector=""@GetFileIcon""
           @bind-SelectedItem=""_selectedFile"" />";

        private const string categoriesCodeBehind = @"private List<Category> _categories = new()
{
    new Category
    {
        Name = ""Electronics"",
        DefaultExpanded = true,
        SubCategories = new()
        {
            new Category { Name = ""Computers"" }
        }
    }
};

private class Category
{
    public string Name { get; set; } = """";
    public bool DefaultExpanded { get; set; }
    public List<Category> SubCategories { get; set; } = new();
}";

        private const string categoriesCode = @"<SbTreeView TItem=""Category""
           Items=""@_categories""
           TextSelector=""@(cat => cat.Name)""
           ChildSelector=""@(cat => cat.SubCategories)""
           IsExpandedSelector=""@(cat => cat.DefaultExpanded)"" />";

        /// <summary>
        /// The integers passed to the builder are sequence numbers that Blazor's diff uses to match
        /// frames between renders. They must stay fixed per source location and rise in source
        /// order, so a conditional block keeps its numbers whether or not it renders. New frames
        /// need new literal numbers rather than computed ones. Each Open call is matched by a Close
        /// inside the same fragment.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", new RenderFragment(title =>
            {
                // The browser title joins two localized strings with " - ", the tree-view name
                // first.
                title.AddContent(2, L["Menu:Demo:TreeView"].Value + " - " + L["Menu:Demo:VelneNixDemo"].Value);
            }));
            builder.CloseComponent();

            // Everything after the title lives in DemoLayout's ChildContent. Each render creates
            // fresh RenderFragment lambdas that capture this page, so they read the fields'
            // current values when they run.
            builder.OpenComponent<DemoLayout>(3);
            builder.AddAttribute(4, "ChildContent", new RenderFragment(layout =>
            {
                layout.OpenComponent<SbHeading>(5);
                layout.AddComponentParameter(6, "Level", 1);
                layout.AddAttribute(7, "ChildContent", new RenderFragment(heading =>
                {
                    heading.AddContent(8, L["Menu:Demo:TreeView"].Value);
                }));
                layout.CloseComponent();

                layout.OpenComponent<SbText>(9);
                layout.AddComponentParameter(10, "Color", SbColor.Secondary);
                layout.AddAttribute(11, "ChildContent", new RenderFragment(text =>
                {
                    text.AddContent(12, L["Demo:TreeViewDescription"].Value);
                }));
                layout.CloseComponent();

                layout.OpenComponent<SbDivider>(13);
                layout.CloseComponent();

                // Each DemoSection gets a localized title, the two snippet strings and the live
                // example as its ExampleContent fragment; the later sections repeat this shape.
                layout.OpenComponent<DemoSection>(14);
                layout.AddComponentParameter(15, "Title", L["Demo:TreeViewBasic"].Value);
                layout.AddComponentParameter(16, "SourceCode", basicCode);
                layout.AddComponentParameter(17, "RelatedCode", basicCodeBehind);
                layout.AddAttribute(18, "ExampleContent", new RenderFragment(example =>
                {
                    // The generic argument must be the same item type as the Func delegates below,
                    // or the parameters cannot be assigned to this tree view.
                    example.OpenComponent<SbTreeView<FileNode>>(19);
                    example.AddComponentParameter(20, "Items", _fileSystem);
                    example.AddComponentParameter(21, "TextSelector", new Func<FileNode, string>(node => node.Name));
                    // The List is passed as IEnumerable<FileNode> by plain upcast.
                    example.AddComponentParameter(22, "ChildSelector", new Func<FileNode, IEnumerable<FileNode>>(node => node.Children));
                    example.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DemoSection>(23);
                layout.AddComponentParameter(24, "Title", L["Demo:TreeViewWithIcons"].Value);
                layout.AddComponentParameter(25, "SourceCode", iconsCode);
                layout.AddComponentParameter(26, "RelatedCode", iconsCodeBehind);
                layout.AddAttribute(27, "ExampleContent", new RenderFragment(example =>
                {
                    example.OpenComponent<SbTreeView<FileNode>>(28);
                    example.AddComponentParameter(29, "Items", _fileSystemWithIcons);
                    example.AddComponentParameter(30, "TextSelector", new Func<FileNode, string>(node => node.Name));
                    example.AddComponentParameter(31, "ChildSelector", new Func<FileNode, IEnumerable<FileNode>>(node => node.Children));
                    // Typed string? because Icon may be null.
                    example.AddComponentParameter(32, "IconSelector", new Func<FileNode, string?>(node => node.Icon));
                    example.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DemoSection>(33);
                layout.AddComponentParameter(34, "Title", L["Demo:TreeViewWithSelection"].Value);
                layout.AddComponentParameter(35, "SourceCode", selectionCode);
                layout.AddComponentParameter(36, "RelatedCode", selectionCodeBehind);
                layout.AddAttribute(37, "ExampleContent", new RenderFragment(example =>
                {
                    example.OpenComponent<SbStack>(38);
                    example.AddComponentParameter(39, "Gap", 4);
                    example.AddAttribute(40, "ChildContent", new RenderFragment(stack =>
                    {
                        stack.OpenComponent<SbTreeView<FileNode>>(41);
                        stack.AddComponentParameter(42, "Items", _fileSystem);
                        stack.AddComponentParameter(43, "TextSelector", new Func<FileNode, string>(node => node.Name));
                        stack.AddComponentParameter(44, "ChildSelector", new Func<FileNode, IEnumerable<FileNode>>(node => node.Children));
                        // SelectedItem and SelectedItemChanged together form the two-way binding.
                        // The tree reports a new selection through the callback, which stores it.
                        // Because the EventCallback is created with this page as receiver, the
                        // page re-renders afterwards and the alert below reflects the new value.
                        stack.AddComponentParameter(45, "SelectedItem", _selectedNode);
                        stack.AddComponentParameter(46, "SelectedItemChanged", EventCallback.Factory.Create<FileNode>(this, value => { _selectedNode = value; }));
                        stack.CloseComponent();
                        // The alert frames keep sequence numbers 47–50 whether or not a node is
                        // selected.
                        if (_selectedNode != null)
                        {
                            stack.OpenComponent<SbAlert>(47);
                            stack.AddComponentParameter(48, "Severity", SbAlertSeverity.Info);
                            stack.AddAttribute(49, "ChildContent", new RenderFragment(alert =>
                            {
                                // The localized pattern must place the node name at {0};
                                // string.Format throws FormatException if the pattern references
                                // an index above 0.
                                alert.AddContent(50, string.Format(L["Demo:TreeViewSelectedLabel"].Value, _selectedNode.Name));
                            }));
                            stack.CloseComponent();
                        }
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DemoSection>(51);
                layout.AddComponentParameter(52, "Title", L["Demo:TreeViewWithCheckboxes"].Value);
                layout.AddComponentParameter(53, "SourceCode", checkboxesCode);
                layout.AddComponentParameter(54, "RelatedCode", checkboxesCodeBehind);
                layout.AddAttribute(55, "ExampleContent", new RenderFragment(example =>
                {
                    example.OpenComponent<SbStack>(56);
                    example.AddComponentParameter(57, "Gap", 4);
                    example.AddAttribute(58, "ChildContent", new RenderFragment(stack =>
                    {
                        stack.OpenComponent<SbTreeView<FileNode>>(59);
                        stack.AddComponentParameter(60, "Items", _fileSystem);
                        stack.AddComponentParameter(61, "TextSelector", new Func<FileNode, string>(node => node.Name));
                        stack.AddComponentParameter(62, "ChildSelector", new Func<FileNode, IEnumerable<FileNode>>(node => node.Children));
                        stack.AddComponentParameter(63, "ShowCheckboxes", true);
                        stack.AddComponentParameter(64, "CheckedItems", _checkedNodes);
                        // The callback swaps in the set the tree reports, and the next render
                        // lists whatever that set contains.
                        stack.AddComponentParameter(65, "CheckedItemsChanged", EventCallback.Factory.Create<HashSet<FileNode>>(this, value => { _checkedNodes = value; }));
                        stack.CloseComponent();
                        // The summary card appears only when at least one node is checked; the
                        // heading count is the set's size, with each checked node counted once
                        // whatever its depth.
                        if (_checkedNodes.Any())
                        {
                            stack.OpenComponent<SbCard>(66);
                            stack.AddAttribute(67, "ChildContent", new RenderFragment(card =>
                            {
                                card.OpenComponent<SbHeading>(68);
                                card.AddComponentParameter(69, "Level", 4);
                                card.AddAttribute(70, "ChildContent", new RenderFragment(heading =>
                                {
                                    heading.AddContent(71, string.Format(L["Demo:TreeViewCheckedItemsCount"].Value, _checkedNodes.Count));
                                }));
                                card.CloseComponent();
                                card.OpenElement(72, "ul");
                                card.AddAttribute(73, "style", "margin: 0; padding-left: var(--sb-space-4);");
                                // HashSet enumeration order is not defined, so the list need not
                                // follow tree order. Every iteration reuses sequence numbers 74
                                // and 75, as Blazor expects inside loops, and items are matched by
                                // position between renders.
                                foreach (var node in _checkedNodes)
                                {
                                    card.OpenElement(74, "li");
                                    card.AddContent(75, node.Name);
                                    card.CloseElement();
                                }
                                card.CloseElement();
                            }));
                            stack.CloseComponent();
                        }
                    }));
                    example.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DemoSection>(76);
                layout.AddComponentParameter(77, "Title", L["Demo:TreeViewOrganizationStructure"].Value);
                layout.AddComponentParameter(78, "SourceCode", orgCode);
                layout.AddComponentParameter(79, "RelatedCode", orgCodeBehind);
                layout.AddAttribute(80, "ExampleContent", new RenderFragment(example =>
                {
                    example.OpenComponent<SbTreeView<Employee>>(81);
                    example.AddComponentParameter(82, "Items", _organization);
                    example.AddComponentParameter(83, "TextSelector", new Func<Employee, string>(emp => emp.Name));
                    example.AddComponentParameter(84, "ChildSelector", new Func<Employee, IEnumerable<Employee>>(emp => emp.Reports));
                    // The icon is chosen per employee, so Bob Smith gets "user-check" and Frank
                    // Miller gets "user".
                    example.AddComponentParameter(85, "IconSelector", new Func<Employee, string>(emp => emp.IsManager ? "user-check" : "user"));
                    example.AddComponentParameter(86, "SelectedItem", _selectedEmployee);
                    example.AddComponentParameter(87, "SelectedItemChanged", EventCallback.Factory.Create<Employee>(this, value => { _selectedEmployee = value; }));
                    example.CloseComponent();
                    // The card appears only after a selection and sits directly below the tree in
                    // the same example fragment.
                    if (_selectedEmployee != null)
                    {
                        example.OpenComponent<SbCard>(88);
                        example.AddComponentParameter(89, "Style", "margin-top: var(--sb-space-4);");
                        example.AddAttribute(90, "ChildContent", new RenderFragment(card =>
                        {
                            card.OpenComponent<SbStack>(91);
                            card.AddComponentParameter(92, "Gap", 2);
                            card.AddAttribute(93, "ChildContent", new RenderFragment(stack =>
                            {
                                stack.OpenComponent<SbHeading>(94);
                                stack.AddComponentParameter(95, "Level", 4);
                                stack.AddAttribute(96, "ChildContent", new RenderFragment(heading =>
                                {
                                    heading.AddContent(97, _selectedEmployee.Name);
                                }));
                                stack.CloseComponent();

                                stack.OpenComponent<SbText>(98);
                                stack.AddComponentParameter(99, "Size", SbSize.Small);
                                stack.AddComponentParameter(100, "Color", SbColor.Secondary);
                                stack.AddAttribute(101, "ChildContent", new RenderFragment(text =>
                                {
                                    text.AddContent(102, _selectedEmployee.Title);
                                }));
                                stack.CloseComponent();

                                stack.OpenComponent<SbText>(103);
                                stack.AddComponentParameter(104, "Size", SbSize.Small);
                                stack.AddAttribute(105, "ChildContent", new RenderFragment(text =>
                                {
                                    // The localized pattern receives the department at {0};
                                    // selecting Diana Prince passes "Engineering".
                                    text.AddContent(106, string.Format(L["Demo:TreeViewDepartmentLabel"].Value, _selectedEmployee.Department));
                                }));
                                stack.CloseComponent();
                            }));
                            card.CloseComponent();
                        }));
                        example.CloseComponent();
                    }
                }));
                layout.CloseComponent();

                layout.OpenComponent<DemoSection>(107);
                layout.AddComponentParameter(108, "Title", L["Demo:TreeViewFileExplorer"].Value);
                layout.AddComponentParameter(109, "SourceCode", explorerCode);
                layout.AddComponentParameter(110, "RelatedCode", explorerCodeBehind);
                layout.AddAttribute(111, "ExampleContent", new RenderFragment(example =>
                {
                    // Explorer frame: an outer bordered div holds a header div, a tree div and an
                    // optional footer div. The outer CloseElement comes after the footer block, so
                    // the footer stays inside the border.
                    example.OpenElement(112, "div");
                    example.AddAttribute(113, "style", "border: 1px solid var(--sb-color-border); border-radius: var(--sb-radius-md); overflow: hidden;");

                    example.OpenElement(114, "div");
                    example.AddAttribute(115, "style", "padding: var(--sb-space-3); background: var(--sb-color-surface); border-bottom: 1px solid var(--sb-color-border);");
                    example.OpenComponent<SbHeading>(116);
                    example.AddComponentParameter(117, "Level", 4);
                    example.AddAttribute(118, "ChildContent", new RenderFragment(heading =>
                    {
                        heading.AddContent(119, L["Demo:TreeViewFileExplorerHeading"].Value);
                    }));
                    example.CloseComponent();
                    example.CloseElement();

                    example.OpenElement(120, "div");
                    example.AddAttribute(121, "style", "padding: var(--sb-space-2);");
                    example.OpenComponent<SbTreeView<FileNode>>(122);
                    example.AddComponentParameter(123, "Items", _projectStructure);
                    example.AddComponentParameter(124, "TextSelector", new Func<FileNode, string>(node => node.Name));
                    example.AddComponentParameter(125, "ChildSelector", new Func<FileNode, IEnumerable<FileNode>>(node => node.Children));
                    // GetFileIcon is passed as a method-group delegate, so each node's icon comes
                    // from its Type.
                    example.AddComponentParameter(126, "IconSelector", new Func<FileNode, string>(GetFileIcon));
                    example.AddComponentParameter(127, "SelectedItem", _selectedFile);
                    example.AddComponentParameter(128, "SelectedItemChanged", EventCallback.Factory.Create<FileNode>(this, value => { _selectedFile = value; }));
                    example.CloseComponent();
                    example.CloseElement();

                    if (_selectedFile != null)
                    {
                        example.OpenElement(129, "div");
                        example.AddAttribute(130, "style", "padding: var(--sb-space-3); background: var(--sb-color-surface); border-top: 1px solid var(--sb-color-border);");
                        example.OpenComponent<SbText>(131);
                        example.AddComponentParameter(132, "Size", SbSize.Small);
                        example.AddAttribute(133, "ChildContent", new RenderFragment(text =>
                        {
                            text.OpenElement(134, "strong");
                            text.AddContent(135, _selectedFile.Name);
                            text.CloseElement();
                            text.AddContent(136, " - ");
                            text.AddContent(137, _selectedFile.Type);
                        }));
                        example.CloseComponent();
                        example.CloseElement();
                    }

                    example.CloseElement();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DemoSection>(138);
                layout.AddComponentParameter(139, "Title", L["Demo:TreeViewCategoriesDefaultExpansion"].Value);
                layout.AddComponentParameter(140, "SourceCode", categoriesCode);
                layout.AddComponentParameter(141, "RelatedCode", categoriesCodeBehind);
                layout.AddAttribute(142, "ExampleContent", new RenderFragment(example =>
                {
                    example.OpenComponent<SbTreeView<Category>>(143);
                    example.AddComponentParameter(144, "Items", _categories);
                    // The label appends the stored count, so "Phones" shows as "Phones (75)".
                    example.AddComponentParameter(145, "TextSelector", new Func<Category, string>(cat => $"{cat.Name} ({cat.Count})"));
                    example.AddComponentParameter(146, "ChildSelector", new Func<Category, IEnumerable<Category>>(cat => cat.SubCategories));
                    // Initial expansion is read per node from DefaultExpanded, so only Electronics
                    // is passed as expanded.
                    example.AddComponentParameter(147, "IsExpandedSelector", new Func<Category, bool>(cat => cat.DefaultExpanded));
                    // Every category, leaves included, gets the "folder" icon.
                    example.AddComponentParameter(148, "IconSelector", new Func<Category, string>(cat => "folder"));
                    example.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<SbDivider>(149);
                layout.CloseComponent();

                // The page ends with a divider and the documentation viewer for "SbTreeView", the
                // last children of the layout.
                layout.OpenComponent<DocViewer>(150);
                layout.AddComponentParameter(151, "DocName", "SbTreeView");
                layout.CloseComponent();
            }));
            // Closes DemoLayout, balancing the OpenComponent that began the page body.
            builder.CloseComponent();
        }
	}
}
