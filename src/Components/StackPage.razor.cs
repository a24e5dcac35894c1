/*
 * Localizer and four source snippets for the stack demo at /demo/velnenix/stack; rendering is in
 * the other part of this partial class. The snippets show the two directions, a responsive
 * direction, nested stacks and equal-width children.
 */
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Inputs;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.Components
{
    [Route("/demo/velnenix/stack")]
    public partial class StackPage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// The same two SbPaper children appear once per direction, so Column versus Row is the
        /// only difference between the stacks.
        /// </summary>
        private const string directionCode = @"<SbStack Direction=""SbStackDirection.Column"" Gap=""3"">
    <SbPaper Class=""p-3"">Item 1</SbPaper>
    <SbPaper Class=""p-3"">Item 2</SbPaper>
</SbStack>
<SbStack Direction=""SbStackDirection.Row"" Gap=""3"">
    <SbPaper Class=""p-3"">Item 1</SbPaper>
    <SbPaper Class=""p-3"">Item 2</SbPaper>
</SbStack>";


        /// <summary>
        /// The item texts describe a column on mobile and a row on desktop; where that switch
        /// happens is decided inside SbStack.
        /// </summary>
        private const string responsiveCode = @"<SbStack Direction=""SbStackDirection.ColumnResponsive"" Gap=""3"">
    <SbPaper Class=""p-3"">Stacked on mobile</SbPaper>
    <SbPaper Class=""p-3"">Row on desktop</SbPaper>
</SbStack>";

        /// <summary>
        /// An outer column with Gap 4 holds two rows. The first spreads two texts to either end
        /// with SpaceBetween, and the second spaces two buttons with Gap 2.
        /// </summary>
        private const string mixedCode = @"<SbStack Direction=""SbStackDirection.Column"" Gap=""4"">
    <SbStack Direction=""SbStackDirection.Row"" 
              Justify=""SbStackJustify.SpaceBetween"">
        <SbText>Left</SbText>
        <SbText>Right</SbText>
    </SbStack>

    <SbStack Direction=""SbStackDirection.Row"" Gap=""2"">
        <SbButton>Save</SbButton>
        <SbButton Variant=""SbButtonVariant.Outline"">Cancel</SbButton>
    </SbStack>
</SbStack>";

        /// <summary>
        /// The stack is w-full and every child has flex-1, so the three papers share the row in
        /// equal thirds.
        /// </summary>
        private const string equalColCode = @"<SbStack Direction=""SbStackDirection.Row"" 
          Gap=""4"" 
          Class=""w-full"">
    <SbPaper Class=""p-4 flex-1"">Equal width</SbPaper>
    <SbPaper Class=""p-4 flex-1"">Equal width</SbPaper>
    <SbPaper Class=""p-4 flex-1"">Equal width</SbPaper>
</SbStack>";
    }
}
