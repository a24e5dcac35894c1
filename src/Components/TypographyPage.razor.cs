/*
 * Localizer and six snippets for the typography demo at /demo/velnenix/typography, rendered in the
 * other part of this partial class. They cover heading levels, text size, weight, alignment and
 * nested inline text.
 */
using ValdeRa.VelneNix.Components;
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
    [Route("/demo/velnenix/typography")]
    public partial class TypographyPage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        /// <summary>
        /// Levels 1 to 6 set the heading level. The last line gives only a Size, so its level is
        /// whatever SbHeading uses when none is set.
        /// </summary>
        private const string headingCode = @"<SbHeading Level=""1""> Heading 1</SbHeading>
<SbHeading Level=""2""> Heading 2</SbHeading>
<SbHeading Level=""3""> Heading 3</SbHeading>
<SbHeading Level=""4""> Heading 4</SbHeading>
<SbHeading Level=""5""> Heading 5</SbHeading>
<SbHeading Level=""6""> Heading 6</SbHeading>
<SbHeading Size=""SbHeadingSize.Lg"">Sub Header</SbHeading>";

        private const string textCode = @"<SbText Component=""p"">Default body text</SbText>
<SbText Size=""SbTextSize.Lg"">Large text</SbText>
<SbText Size=""SbTextSize.Sm"">Small text</SbText>";

        /// <summary>
        /// The numbers in the labels are the CSS font-weight values those names usually stand for;
        /// the actual mapping lives inside SbText.
        /// </summary>
        private const string weightCode = @"<SbText FontWeight=""SbFontWeight.Thin"">Thin (100)</SbText>
<SbText FontWeight=""SbFontWeight.Light"">Light (300)</SbText>
<SbText FontWeight=""SbFontWeight.Normal"">Normal (400)</SbText>
<SbText FontWeight=""SbFontWeight.Bold"">Bold (700)</SbText>";

        private const string alignmentCode = @"<SbText Align=""SbTextAlign.Left"">Left Align</SbText>
<SbText Align=""SbTextAlign.Center"">Center Align</SbText>
<SbText Align=""SbTextAlign.Right"">Right Align</SbText>";

        /// <summary>
        /// The inner SbText elements use span, so the bold and light phrases stay in line within
        /// the outer div.
        /// </summary>
        private const string richTextCode = @"<SbText Component=""div"" Size=""SbTextSize.Lg"">
    This is a 
    <SbText Component=""span"" FontWeight=""SbFontWeight.Bold"">bold phrase</SbText> and an 
    <SbText Component=""span"" FontWeight=""SbFontWeight.Light"">inline span</SbText> 
    combined in one line.
</SbText>";

        /// <summary>
        /// Justified alignment only shows once the text wraps, since the last line of a justified
        /// block is not stretched.
        /// </summary>
        private const string justifyCode = @"<SbText Align=""SbTextAlign.Justify"">
    Justified text example featuring multiple lines where both edges are touched.
</SbText>";
    }
}
