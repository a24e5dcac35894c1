/*
 * Renders the rich text and markdown editor demo pages and checks that edits reach the bound
 * values, that previews and diffs render, and that toolbar actions apply. The browser side is
 * replaced by stubs on the script module, such as richTextExec and textSelection, which return
 * fixed answers. SbMarkdownEditor's static ApplyTool and DiffLines are also called directly with
 * small inputs.
 */
using Bunit;
using ValdeRa.VelneNix.Components.Forms;
using ValdeRa.VelneNix.Demo.Pages.Components;
using Xunit;

namespace ValdeRa.VelneNix.Demo.Tests;

/// <summary>Editor pages: edits reach the bound values, the preview renders, and the toolbar and diff rules.</summary>
public class EditorPagesTests
{
    /// <summary>
    /// Must match the module path the editors import, or the stubs would not receive their calls.
    /// </summary>
    private const string Script = "./_content/ValdeRa.VelneNix/velnenix.js";

    [Fact]
    public async Task Rich_text_editor_page_keeps_edits_and_toolbar_formatting()
    {
        using var ctx = new DemoTestContext();
        var module = ctx.JSInterop.SetupModule(Script);
        // Answers only calls whose second argument is "bold"; in Loose mode any other call gets a
        // default result.
        module.Setup<string>("richTextExec", i => (string)i.Arguments[1]! == "bold").SetResult("<b>Hello</b>");
        var cut = ctx.Render<RichTextEditorPage>();
        var editor = () => cut.FindComponents<SbRichTextEditor>()[0];

        // Calls the editor's change handler directly, as the browser script would, then re-renders
        // before reading the bound Value.
        await cut.InvokeAsync(() => editor().Instance.OnContentChanged("<p>Hello</p>"));
        cut.Render();
        Assert.Equal("<p>Hello</p>", editor().Instance.Value);

        // Index 0 is the first editor's Bold button. The stubbed richTextExec result becomes the
        // editor's value.
        await cut.FindAll("[aria-label=Bold]")[0].ClickAsync(new());
        cut.Render();
        Assert.Equal("<b>Hello</b>", editor().Instance.Value);
        Assert.Empty(cut.Section("Read-only").QuerySelectorAll(".sb-editor__toolbar"));
    }

    [Fact]
    public async Task Markdown_editor_page_previews_typing_and_inserts_markdown_at_the_selection()
    {
        using var ctx = new DemoTestContext();
        // The stubbed selection 6..11 covers "world" in "Hello world", so Bold wraps only that
        // word.
        ctx.JSInterop.SetupModule(Script).Setup<int[]?>("textSelection", _ => true).SetResult(new[] { 6, 11 });
        var cut = ctx.Render<MarkdownEditorPage>();
        var section = () => cut.Section("With the toolbar");

        await section().QuerySelector("textarea")!.InputAsync(new() { Value = "Hello world" });
        await section().QuerySelector("[aria-label=Bold]")!.ClickAsync(new());

        Assert.Equal("Hello **world**", section().QuerySelector("textarea")!.GetAttribute("value"));
        Assert.Equal("world", section().QuerySelector(".sb-markdown-editor__preview strong")!.TextContent);
        Assert.Equal(2, cut.Section("Code, diagrams and callouts").QuerySelectorAll(".sb-callout").Length);
        Assert.Null(cut.Section("Without a toolbar").QuerySelector(".sb-markdown-editor__preview"));
    }

    [Fact]
    public async Task Markdown_editor_page_reviews_edits_and_accepts_a_suggestion()
    {
        using var ctx = new DemoTestContext();
        var cut = ctx.Render<MarkdownEditorPage>();
        var review = () => cut.Section("Reviewing a suggestion");

        // ClassList[1] is the modifier class, and cutting off its prefix gives same, removed or
        // added for each line.
        Assert.Equal(new[] { "same", "removed", "added" }, review().QuerySelectorAll(".sb-editor__diff-line").Select(l => l.ClassList[1]["sb-editor__diff-line--".Length..]));

        // Typing the suggestion's text makes both sides equal, so every diff line becomes "same".
        await review().QuerySelector("textarea")!.InputAsync(new() { Value = "Hello {{ user.name }},\nYour order is confirmed." });
        cut.Render();
        Assert.All(review().QuerySelectorAll(".sb-editor__diff-line"), l => Assert.Contains("sb-editor__diff-line--same", l.ClassName));

        await review().QuerySelectorAll("button").Single(b => b.TextContent == "Accept suggestion").ClickAsync(new());
        Assert.Contains("Suggestion accepted.", review().TextContent);
    }

    [Fact]
    public void Markdown_toolbar_wraps_the_selection_or_inserts_placeholders()
    {
        // Selection 2..3 of "a b c" is "b", which gets wrapped. An empty selection inserts a
        // placeholder ("italic text") between the markers instead.
        Assert.Equal("a **b** c", SbMarkdownEditor.ApplyTool("a b c", 2, 3, "bold"));
        Assert.Equal("x_italic text_", SbMarkdownEditor.ApplyTool("x", 1, 1, "italic"));
        Assert.Equal("[site](https://)", SbMarkdownEditor.ApplyTool("site", 0, 4, "link"));
        // Caret 6 lies inside "two", which spans 4..6, so the list marker goes at that line's
        // start, index 4.
        Assert.Equal("one\n- two", SbMarkdownEditor.ApplyTool("one\ntwo", 6, 6, "list"));
    }

    [Fact]
    public void Markdown_diff_keeps_removes_and_adds_lines_in_order()
    {
        var diff = SbMarkdownEditor.DiffLines("a\nb\nc", "a\nx\nc\nd");

        // Changed lines come out as the removal followed by the addition, and a line that exists
        // only in the new text ("d") is added at its position.
        Assert.Equal(new[] { (' ', "a"), ('-', "b"), ('+', "x"), (' ', "c"), ('+', "d") }, diff);
    }
}
