// Stand-in for the UI framework's component base: runs an operation with a loading state, optionally
// blocking the page, and reports its failure to the user instead of letting it escape.
using System.Net.Http;
using Microsoft.AspNetCore.Components;
using ValdeRa.ZalnoLor.UI.Notifications;

namespace ValdeRa.ZalnoLor.UI.Blazor;

public enum LoadingBehavior
{
    None,
    BlockCurrentPage
}

public abstract class ZalnoLorComponentBase : ComponentBase
{
    private readonly HashSet<string> loadingOperations = new();

    [Inject] private IUiNotificationService Notifications { get; set; } = default!;
    [Inject] private UiPageBlockService PageBlock { get; set; } = default!;

    /// <summary>The resource type of the component's texts.</summary>
    protected Type? LocalizationResource { get; set; }

    protected bool IsOperationLoading(string operationKey) => loadingOperations.Contains(operationKey);

    /// <summary>
    /// Runs the action with the operation marked loading (and the page blocked when asked). A
    /// failure is reported as an error notification whose text fits the exception's kind; the
    /// loading mark and the block are cleared either way.
    /// </summary>
    protected async Task ExecuteWithLoadingAsync(Func<Task> action, string? operationKey = null, LoadingBehavior loadingBehavior = LoadingBehavior.None)
    {
        var key = operationKey ?? string.Empty;
        loadingOperations.Add(key);
        if (loadingBehavior == LoadingBehavior.BlockCurrentPage)
        {
            PageBlock.Block();
        }
        StateHasChanged();
        try
        {
            await Task.Yield();
            await action();
        }
        catch (Exception ex)
        {
            var (title, message) = Describe(ex);
            await Notifications.ErrorAsync(message, title);
        }
        finally
        {
            loadingOperations.Remove(key);
            if (loadingBehavior == LoadingBehavior.BlockCurrentPage)
            {
                PageBlock.Unblock();
            }
            StateHasChanged();
        }
    }

    private static (string Title, string Message) Describe(Exception ex) => ex switch
    {
        ArgumentException => ("Validation error", ex.Message),
        HttpRequestException => ("Network error", "The server could not be reached. Check the connection and try again."),
        _ => ("Error", "The operation could not be completed: " + ex.Message)
    };
}

/// <summary>Whether the current page is blocked by a running operation, per circuit.</summary>
public class UiPageBlockService
{
    private int blocks;

    public event Action? Changed;

    public bool Blocked => blocks > 0;

    public void Block()
    {
        blocks++;
        Changed?.Invoke();
    }

    public void Unblock()
    {
        blocks = Math.Max(0, blocks - 1);
        Changed?.Invoke();
    }
}
