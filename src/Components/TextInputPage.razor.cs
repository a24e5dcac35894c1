/*
 * Localizer and eight SbTextInput source snippets for the text input demo at
 * /demo/velnenix/text-input; the other part of this partial class renders them. The strings are
 * display text and are not checked against the component.
 */
using ValdeRa.VelneNix.Components;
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
    [Route("/demo/velnenix/text-input")]
    public partial class TextInputPage
    {
        [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;
        private const string basicCode = @"<SbTextInput @bind-Value=""basicInput"" 
             Label=""Name"" 
             Placeholder=""Enter your name"" />";

        private const string hintCode = @"<SbTextInput Label=""Email"" 
             Placeholder=""Enter email"" 
             HelperText=""We'll never share your email with anyone else."" />";

        /// <summary>
        /// Error is the fixed value true rather than a result of checking the input, and HelperText
        /// carries the message shown with it.
        /// </summary>
        private const string errorCode = @"<SbTextInput Label=""Password"" 
             Type=""text"" 
             Value=""JohnDoe"" 
             Error=""true"" 
             HelperText=""Password is required."" />";

        /// <summary>
        /// Both inputs hold the same Value, so Disabled versus ReadOnly is the only difference
        /// between them.
        /// </summary>
        private const string disabledReadOnlyCode = @"<SbTextInput Label=""Email"" Disabled=""true"" Value=""t@test.com"" />
<SbTextInput Label=""ReadOnly"" ReadOnly=""true"" Value=""t@test.com"" />";

        /// <summary>
        /// Multiline with Rows 3 binds its text two-way to multilineValue.
        /// </summary>
        private const string multilineCode = @"<SbTextInput Label=""Message"" 
             Multiline=""true"" 
             Rows=""3"" 
             @bind-Value=""multilineValue"" />";

        private const string fullWidthCode = @"<SbTextInput FullWidth=""true"" 
             Label=""Full Width Input Example"" />";

        /// <summary>
        /// PrefixIcon is given a value, SearchIcon, while the suffix example instead passes a
        /// SuffixIcon child fragment that holds an SbIconButton.
        /// </summary>
        private const string prefixIconCode = @"<SbTextInput Label=""Email"" 
             Placeholder=""search"" 
             PrefixIcon=""SearchIcon"" />";

        private const string suffixIconContentCode = @"<SbTextInput Label=""Password"" 
             Type=""text"" 
             Value=""JohnDoe123"">
    <SuffixIcon>
        <SbIconButton />
    </SuffixIcon>
</SbTextInput>";
    }
}
