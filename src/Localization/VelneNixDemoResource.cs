namespace ValdeRa.VelneNix.Demo.Localization;

/// <summary>
/// Marker type of the demo's texts; the English texts are the embedded VelneNixDemoResource.resx
/// beside it.
/// </summary>
public class VelneNixDemoResource
{
}
