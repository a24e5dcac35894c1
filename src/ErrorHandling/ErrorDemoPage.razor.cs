/*
 * Builds an error-handling demo page by hand with RenderTreeBuilder, without Razor markup. Its
 * buttons raise errors in several ways: a thrown event handler, a thrown render, three failing
 * operations run through ExecuteWithLoadingAsync, and navigation to two other routes. Further
 * buttons call the notification and page-progress services. Rendering flows from BuildRenderTree
 * to BuildLayoutContent to BuildSections, which uses AddSection and AddButton. The field
 * _shouldThrowRender links a click handler to the next render pass.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ValdeRa.ZalnoLor.UI.Blazor;
using ValdeRa.ZalnoLor.UI.Notifications;
using ValdeRa.ZalnoLor.UI.Progression;
using ValdeRa.VelneNix.Components;
using ValdeRa.VelneNix.Components.Actions;
using ValdeRa.VelneNix.Components.Feedback;
using ValdeRa.VelneNix.Components.Layout;
using ValdeRa.VelneNix.Components.Surfaces;
using ValdeRa.VelneNix.Components.Typography;
using ValdeRa.VelneNix.Demo.DemoComponents;
using ValdeRa.VelneNix.Demo.Localization;

namespace ValdeRa.VelneNix.Demo.Pages.ErrorHandling;

[Route("/demo/error-handling")]
public class ErrorDemoPage : ZalnoLorComponentBase
{
    /// <summary>
    /// The framework sets these injected services before the component first renders, so `default!`
    /// only silences the nullable warning for the time before injection.
    /// </summary>
    [Inject] private NavigationManager Navigation { get; set; } = default!;
    [Inject] private IUiPageProgressService PageProgressService { get; set; } = default!;
    [Inject] private IUiNotificationService NotificationService { get; set; } = default!;
    [Inject] private IStringLocalizer<VelneNixDemoResource> L { get; set; } = default!;

    /// <summary>
    /// This flag is set by the second section's button and read at the end of BuildRenderTree.
    /// Nothing in this class sets it back to false, so after one click every later render of this
    /// instance throws.
    /// </summary>
    private bool _shouldThrowRender;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The browser title combines the localized menu text and a fixed " - Demo" suffix. For
        // example, a menu value of "Error Handling" gives "Error Handling - Demo".
        builder.AddAttribute(1, "ChildContent", TextFragment(L["Menu:Demo:ErrorHandling"].Value + " - Demo"));
        builder.CloseComponent();

        builder.OpenComponent<DemoLayout>(2);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)BuildLayoutContent);
        builder.CloseComponent();

        // The check comes after the title and layout frames have been added. The exception
        // therefore fires partway through the render that StateHasChanged started, not inside the
        // click handler.
        if (_shouldThrowRender)
        {
            throw new InvalidOperationException("Demo: intentional render exception from ErrorDemo page");
        }
    }

    private void BuildLayoutContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SbHeading>(0);
        builder.AddComponentParameter(1, "Level", 1);
        builder.AddAttribute(2, "ChildContent", TextFragment(L["Menu:Demo:ErrorHandling"].Value));
        builder.CloseComponent();

        builder.OpenComponent<SbText>(3);
        builder.AddComponentParameter(4, "Color", SbColor.Muted);
        builder.AddAttribute(5, "ChildContent", TextFragment(L["Demo:ErrorHandlingDescription"].Value));
        builder.CloseComponent();

        builder.OpenComponent<SbDivider>(6);
        builder.CloseComponent();

        // The numbered sections and test panels go inside this stack as a separate fragment, so
        // BuildSections gets its own sequence numbering that starts again at 0.
        builder.OpenComponent<SbStack>(7);
        builder.AddComponentParameter(8, "Gap", 4);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildSections);
        builder.CloseComponent();
    }

    private void BuildSections(RenderTreeBuilder builder)
    {
        // Each section has its own region sequence from 0 to 6. The div that follows continues at
        // 7 so its sequence numbers never collide with theirs.
        AddSection(builder, 0, "1", "Demo:ErrorHandlingThrowHandler", "Demo:ErrorHandlingThrowHandlerDesc",
            EventCallback.Factory.Create<MouseEventArgs>(this, ThrowOnClick),
            "Demo:ErrorHandlingThrowException");

        // The handler only sets the flag and requests a render. The exception is raised later,
        // inside BuildRenderTree, which lets this section show a render-time failure instead of an
        // event-time one.
        AddSection(builder, 1, "2", "Demo:ErrorHandlingThrowRender", "Demo:ErrorHandlingThrowRenderDesc",
            EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                _shouldThrowRender = true;
                StateHasChanged();
            }),
            "Demo:ErrorHandlingTriggerRender");

        // The key given to IsOperationLoading is the same string as the operationKey passed in
        // SimulateBackendError. The validation and network sections pair their keys the same way,
        // so a rename must change both places.
        AddSection(builder, 2, "3", "Demo:ErrorHandlingBackendError", "Demo:ErrorHandlingBackendErrorDesc",
            EventCallback.Factory.Create<MouseEventArgs>(this, SimulateBackendError),
            "Demo:ErrorHandlingSimulateBackend",
            loading: IsOperationLoading("backend"));

        AddSection(builder, 3, "4", "Demo:ErrorHandlingValidationError", "Demo:ErrorHandlingValidationErrorDesc",
            EventCallback.Factory.Create<MouseEventArgs>(this, SimulateValidationError),
            "Demo:ErrorHandlingSimulateValidation",
            loading: IsOperationLoading("validation"));

        AddSection(builder, 4, "5", "Demo:ErrorHandlingNetworkError", "Demo:ErrorHandlingNetworkErrorDesc",
            EventCallback.Factory.Create<MouseEventArgs>(this, SimulateNetworkError),
            "Demo:ErrorHandlingSimulateNetwork",
            loading: IsOperationLoading("network"));

        AddSection(builder, 5, "6", "Demo:ErrorHandlingShow404", "Demo:ErrorHandlingShow404Desc",
            EventCallback.Factory.Create<MouseEventArgs>(this, Show404Page),
            "Demo:ErrorHandlingShow404Button",
            variant: SbButtonVariant.Outlined);

        AddSection(builder, 6, "7", "Demo:ErrorHandlingShow403", "Demo:ErrorHandlingShow403Desc",
            EventCallback.Factory.Create<MouseEventArgs>(this, Show403Page),
            "Demo:ErrorHandlingShow403Button",
            variant: SbButtonVariant.Outlined);

        builder.OpenElement(7, "div");
        // The headings and descriptions of sections 8 and 9 are fixed English markup, not
        // localizer lookups like sections 1 to 7.
        builder.AddMarkupContent(8, "<h2 class=\"h5\">8. Test Notifications (Circuit Isolation)</h2>");
        builder.AddMarkupContent(9, "<p class=\"small text-muted\">Test that notifications only appear in the current browser/tab</p>");
        builder.OpenComponent<SbStack>(10);
        builder.AddComponentParameter(11, "Direction", SbStackDirection.Row);
        builder.AddComponentParameter(12, "Gap", 2);
        // The lambda's builder gets its own sequence space, so the buttons here start again at 0
        // even though the outer builder has already used 0 to 13.
        builder.AddAttribute(13, "ChildContent", (RenderFragment)(buttons =>
        {
            AddButton(buttons, 0, EventCallback.Factory.Create<MouseEventArgs>(this, ShowSuccessNotification), "Success Toast", color: SbColor.Success);
            AddButton(buttons, 1, EventCallback.Factory.Create<MouseEventArgs>(this, ShowInfoNotification), "Info Toast", color: SbColor.Info);
            AddButton(buttons, 2, EventCallback.Factory.Create<MouseEventArgs>(this, ShowWarningNotification), "Warning Toast", color: SbColor.Warning);
            AddButton(buttons, 3, EventCallback.Factory.Create<MouseEventArgs>(this, ShowErrorNotification), "Error Toast", color: SbColor.Error);
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(14, "div");
        builder.AddMarkupContent(15, "<h2 class=\"h5\">9. Test Page Progress (Circuit Isolation)</h2>");
        builder.AddMarkupContent(16, "<p class=\"small text-muted\">Test that progress bar only appears in the current browser/tab</p>");
        builder.OpenComponent<SbStack>(17);
        builder.AddComponentParameter(18, "Direction", SbStackDirection.Row);
        builder.AddComponentParameter(19, "Gap", 2);
        builder.AddAttribute(20, "ChildContent", (RenderFragment)(buttons =>
        {
            AddButton(buttons, 0, EventCallback.Factory.Create<MouseEventArgs>(this, ShowIndeterminateProgress), "Show Progress");
            AddButton(buttons, 1, EventCallback.Factory.Create<MouseEventArgs>(this, ShowDeterminateProgress), "Show 50% Progress");
            AddButton(buttons, 2, EventCallback.Factory.Create<MouseEventArgs>(this, HideProgress), "Hide Progress", variant: SbButtonVariant.Outlined);
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenComponent<SbAlert>(21);
        builder.AddComponentParameter(22, "Severity", SbAlertSeverity.Info);
        builder.AddComponentParameter(23, "Title", "Circuit Isolation Test");
        // The alert text is added as raw markup with a fixed sequence of 0 inside its own
        // fragment.
        builder.AddAttribute(24, "ChildContent", (RenderFragment)(alert => alert.AddMarkupContent(0,
            "Open this page in two different browsers (Edge + Chrome) and test that notifications, messages, block UI, and progress bars only appear in the browser where you clicked the button.")));
        builder.CloseComponent();
    }

    /// <summary>
    /// The region makes the inner sequence numbers 0 to 8 relative to this call, so every section
    /// can reuse them. The only thing that differs between sections is the outer `sequence`
    /// argument, which must stay unique and fixed for each call site. Title, description and button
    /// text are localizer keys, resolved on every render.
    /// </summary>
    private void AddSection(
        RenderTreeBuilder builder,
        int sequence,
        string number,
        string titleKey,
        string descriptionKey,
        EventCallback<MouseEventArgs> onClick,
        string buttonKey,
        bool? loading = null,
        SbButtonVariant? variant = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");

        builder.OpenElement(1, "h2");
        builder.AddAttribute(2, "class", "h5");
        // The number and the localized title are two separate content frames. Number "3" with
        // title "Backend Error" renders as "3. Backend Error".
        builder.AddContent(3, number + ". ");
        builder.AddContent(4, L[titleKey].Value);
        builder.CloseElement();

        builder.OpenElement(5, "p");
        builder.AddAttribute(6, "class", "small text-muted");
        builder.AddContent(7, L[descriptionKey].Value);
        builder.CloseElement();

        // Button text has already been localized here. The optional loading and variant values are
        // passed through unchanged, so sections that leave them out get the button's own defaults.
        AddButton(builder, 8, onClick, L[buttonKey].Value, loading: loading, variant: variant);

        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Each optional parameter is added only when a value is supplied, so SbButton keeps its own
    /// default for anything left unset. Every parameter keeps a fixed sequence number (2, 3, 4)
    /// whether or not it is present, which keeps frame positions stable between renders when a
    /// value such as `loading` switches between set and unset.
    /// </summary>
    private static void AddButton(
        RenderTreeBuilder builder,
        int sequence,
        EventCallback<MouseEventArgs> onClick,
        string text,
        bool? loading = null,
        SbColor? color = null,
        SbButtonVariant? variant = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<SbButton>(0);
        builder.AddComponentParameter(1, "OnClick", onClick);
        if (loading.HasValue)
        {
            builder.AddComponentParameter(2, "Loading", loading.Value);
        }
        if (color.HasValue)
        {
            builder.AddComponentParameter(3, "Color", color.Value);
        }
        if (variant.HasValue)
        {
            builder.AddComponentParameter(4, "Variant", variant.Value);
        }
        builder.AddAttribute(5, "ChildContent", TextFragment(text));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The returned fragment holds on to `text`, so each call makes a new delegate that writes
    /// exactly that string as one content frame.
    /// </summary>
    private static RenderFragment TextFragment(string text) => builder => builder.AddContent(0, text);

    protected override void OnInitialized()
    {
        // This sets the base component's LocalizationResource to the same resource type that the
        // injected localizer L is typed on.
        LocalizationResource = typeof(VelneNixDemoResource);
    }

    /// <summary>
    /// The exception is not caught here and leaves the EventCallback, so any handling comes from
    /// the framework or the app's error boundary.
    /// </summary>
    private void ThrowOnClick()
    {
        throw new InvalidOperationException("Demo: intentional exception from button click");
    }

    /// <summary>
    /// The delegate throws as soon as it is invoked. These three Simulate methods differ only in
    /// the exception type (InvalidOperationException, ArgumentException, HttpRequestException) and
    /// the operation key, so they show how each kind is treated under the same BlockCurrentPage
    /// loading behavior.
    /// </summary>
    private Task SimulateBackendError()
    {
        return ExecuteWithLoadingAsync(
            () => throw new InvalidOperationException("Demo: simulated backend/API error"),
            operationKey: "backend",
            loadingBehavior: LoadingBehavior.BlockCurrentPage);
    }

    private Task SimulateValidationError()
    {
        return ExecuteWithLoadingAsync(
            () => throw new ArgumentException("Demo: simulated validation error - Name is required."),
            operationKey: "validation",
            loadingBehavior: LoadingBehavior.BlockCurrentPage);
    }

    private Task SimulateNetworkError()
    {
        return ExecuteWithLoadingAsync(
            () => throw new HttpRequestException("Demo: simulated network failure"),
            operationKey: "network",
            loadingBehavior: LoadingBehavior.BlockCurrentPage);
    }

    /// <summary>
    /// This navigates away to a path that this page does not serve. What is shown there depends on
    /// the app's routing.
    /// </summary>
    private void Show404Page()
    {
        Navigation.NavigateTo("/demo/this-route-does-not-exist-404");
    }

    private void Show403Page()
    {
        Navigation.NavigateTo("/demo/forbidden-demo");
    }

    /// <summary>
    /// These four handlers differ only in the service method and the title. Each one awaits the
    /// notification call on the circuit that handled the click.
    /// </summary>
    private async Task ShowSuccessNotification()
    {
        await NotificationService.SuccessAsync("Success! This notification should only appear in THIS browser.", "Success");
    }

    private async Task ShowInfoNotification()
    {
        await NotificationService.InfoAsync("Info: This notification should only appear in THIS browser.", "Information");
    }

    private async Task ShowWarningNotification()
    {
        await NotificationService.WarnAsync("Warning: This notification should only appear in THIS browser.", "Warning");
    }

    private async Task ShowErrorNotification()
    {
        await NotificationService.ErrorAsync("Error: This notification should only appear in THIS browser.", "Error");
    }

    /// <summary>
    /// The bar shows, stays for 3000 ms, then hides. Overlapping clicks each start their own delay
    /// and HideAsync, so the first delay to finish hides the bar even if a later click showed it
    /// again. The HideProgress button can also hide the bar early, and the pending HideAsync still
    /// runs afterwards.
    /// </summary>
    private async Task ShowIndeterminateProgress()
    {
        await PageProgressService.ShowIndeterminateAsync();
        await Task.Delay(3000);
        await PageProgressService.HideAsync();
    }

    private async Task ShowDeterminateProgress()
    {
        // Passing 50 matches the "Show 50% Progress" button label. The bar is hidden again after
        // the same 3000 ms delay.
        await PageProgressService.SetProgressAsync(50);
        await Task.Delay(3000);
        await PageProgressService.HideAsync();
    }

    /// <summary>
    /// This returns the service task directly instead of awaiting it, because there is nothing more
    /// to do after hiding.
    /// </summary>
    private Task HideProgress()
    {
        return PageProgressService.HideAsync();
    }
}
