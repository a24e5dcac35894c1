// Stand-in for the component library's markdown pipeline, shared by SbMarkdownViewer and the
// markdown editor's preview: Markdig with its advanced extensions, and "note" and "tip" fences
// rendered as callouts.
using System.Text.RegularExpressions;
using Markdig;

namespace ValdeRa.VelneNix.Components.Common;

public static partial class SbMarkdown
{
    private static readonly MarkdownPipeline Pipeline = new MarkdownPipelineBuilder().UseAdvancedExtensions().Build();

    public static string ToHtml(string? markdown) =>
        Markdown.ToHtml(Callout().Replace(markdown ?? "", m =>
            $"<div class=\"sb-callout sb-callout--{m.Groups[1].Value}\">\n\n{m.Groups[2].Value}\n\n</div>"), Pipeline);

    [GeneratedRegex(@"^```(note|tip)[ \t]*\r?\n(.*?)\r?\n```[ \t]*$", RegexOptions.Multiline | RegexOptions.Singleline)]
    private static partial Regex Callout();
}
