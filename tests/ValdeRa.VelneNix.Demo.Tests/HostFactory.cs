using Microsoft.AspNetCore.Mvc.Testing;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>The demo's host, booted in memory once for the test classes that share it.</summary>
public class HostFactory : WebApplicationFactory<Program>
{
}
