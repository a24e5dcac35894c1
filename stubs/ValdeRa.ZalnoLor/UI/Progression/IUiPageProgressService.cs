// Stand-in for the UI framework's page progress service: the progress bar at the top of the page,
// kept per circuit (registered scoped), which the host shows.
namespace ValdeRa.ZalnoLor.UI.Progression;

public interface IUiPageProgressService
{
    Task ShowIndeterminateAsync();

    Task SetProgressAsync(double value);

    Task HideAsync();
}

public class UiPageProgressService : IUiPageProgressService
{
    /// <summary>Raised when the bar is shown, set or hidden.</summary>
    public event Action? Changed;

    public bool Visible { get; private set; }

    /// <summary>The percentage shown, or null while the bar is indeterminate.</summary>
    public double? Value { get; private set; }

    public Task ShowIndeterminateAsync() => Set(true, null);

    public Task SetProgressAsync(double value) => Set(true, Math.Clamp(value, 0, 100));

    public Task HideAsync() => Set(false, null);

    private Task Set(bool visible, double? value)
    {
        Visible = visible;
        Value = value;
        Changed?.Invoke();
        return Task.CompletedTask;
    }
}
