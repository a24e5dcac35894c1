/*
 * Gives a Blazor page a string localizer and a set of fixed skeleton-placeholder markup samples:
 * text lines, a rectangle, circles, a card layout and a line with animation turned off.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;
namespace ValdeRa.VelneNix.Demo.Pages.Components;

public partial class SkeletonPage
{
    /// <summary>
    /// Blazor sets this after construction; default! only silences the nullable warning, so it must
    /// not be read before injection.
    /// </summary>
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// These raw string literals hold the markup as text, so the inner quotes need no escaping.
    /// </summary>
    private const string textCode = """
<SbSkeleton Width="100%" Height="20px" />
<SbSkeleton Width="80%" Height="20px" />
<SbSkeleton Width="60%" Height="20px" />
""";

    private const string rectCode = """
<SbSkeleton Variant="SbSkeletonVariant.Rectangular" Width="100%" Height="200px" />
""";

    private const string circularCode = """
<SbSkeleton Variant="SbSkeletonVariant.Circular" Width="40px" Height="40px" />
<SbSkeleton Variant="SbSkeletonVariant.Circular" Width="60px" Height="60px" />
""";

    private const string cardCode = """
<SbCard>
    <SbSkeleton Variant="SbSkeletonVariant.Circular" Width="48px" Height="48px" />
    <SbSkeleton Width="40%" Height="16px" />
    <SbSkeleton Variant="SbSkeletonVariant.Rectangular" Width="100%" Height="200px" />
</SbCard>
""";

    /// <summary>
    /// This repeats the first text line with Animation="false" added, to show a line without
    /// animation.
    /// </summary>
    private const string noAnimationCode = """
<SbSkeleton Width="100%" Height="20px" Animation="false" />
""";
}
