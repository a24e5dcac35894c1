namespace ValdeRa.VelneNix.Demo.Shared.Models;

/// <summary>The employee row that the table samples bind.</summary>
public class EmployeeVm
{
    public string Id { get; set; } = "";

    public string FirstName { get; set; } = "";

    public string LastName { get; set; } = "";

    public string Email { get; set; } = "";
}
