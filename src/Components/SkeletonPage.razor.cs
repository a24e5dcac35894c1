using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    public partial class SkeletonPage
    {
        /// <summary>
        /// The snippets are display text only, so a parameter rename in the library is not caught
        /// here.
        /// </summary>
        /// <summary>
        /// The circular variant gives only a Width, so its height comes from the component.
        /// </summary>
        private const string typesCode = @"<SbSkeleton Variant=""SbSkeletonVariant.Text"" Width=""100%"" />
<SbSkeleton Variant=""SbSkeletonVariant.Rectangular"" Width=""150px"" Height=""100px"" />
<SbSkeleton Variant=""SbSkeletonVariant.Circular"" Width=""48px"" />";

        /// <summary>
        /// Both lines are identical except for Density, so the two spacings can be compared.
        /// </summary>
        private const string densityCode = @"<SbSkeleton Variant=""SbSkeletonVariant.Text"" Width=""100%"" Density=""SbDensity.Compact"" />
<SbSkeleton Variant=""SbSkeletonVariant.Text"" Width=""100%"" Density=""SbDensity.Comfortable"" />";

        private const string animationCode = @"<SbSkeleton Animation=""SbSkeletonAnim.Pulse"" />
<SbSkeleton Animation=""SbSkeletonAnim.None"" />";

    }
}
