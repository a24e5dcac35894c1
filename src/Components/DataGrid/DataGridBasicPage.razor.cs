/*
 * Keeps sample grid markup and code-behind as string constants, next to a three-entry list of user
 * records built when the page instance is created, so the sample text and live data share one
 * partial class.
 */
namespace ValdeRa.VelneNix.Demo.Pages.Components.DataGrid;

public partial class DataGridBasicPage
{
    /// <summary>
    /// Escaped quotes and \n give multi-line text; it is only a literal, so nothing checks it
    /// against the code below.
    /// </summary>
    private const string basicCode = "<SbDataGrid TItem=\"User\" Items=\"@_users\">\n    <SbColumn TItem=\"User\" Field=\"Name\" Title=\"Name\" />\n    <SbColumn TItem=\"User\" Field=\"Email\" Title=\"Email\" />\n    <SbColumn TItem=\"User\" Field=\"Role\" Title=\"Role\" />\n</SbDataGrid>";

    private const string basicCodeBehind = "private List<User> _users = new()\n{\n    new User { Name = \"John Doe\", Email = \"john@example.com\", Role = \"Admin\" },\n    new User { Name = \"Jane Smith\", Email = \"jane@example.com\", Role = \"User\" }\n};\n\nprivate class User\n{\n    public string Name { get; set; } = \"\";\n    public string Email { get; set; } = \"\";\n    public string Role { get; set; } = \"\";\n}";

    /// <summary>
    /// The collection initializer fills this once per page instance; the entries stay mutable.
    /// </summary>
    private List<User> _users = new()
    {
        new User { Name = "John Doe", Email = "john@example.com", Role = "Admin" },
        new User { Name = "Jane Smith", Email = "jane@example.com", Role = "User" },
        new User { Name = "Bob Johnson", Email = "bob@example.com", Role = "User" }
    };

    private class User
    {
        public string Name { get; set; } = "";
        public string Email { get; set; } = "";
        public string Role { get; set; } = "";
    }
}
