// Stand-in for the UI framework's notification service: messages for the user, kept per circuit
// (registered scoped), which the host shows as toasts.
namespace ValdeRa.ZalnoLor.UI.Notifications;

public interface IUiNotificationService
{
    Task SuccessAsync(string message, string? title = null);

    Task InfoAsync(string message, string? title = null);

    Task WarnAsync(string message, string? title = null);

    Task ErrorAsync(string message, string? title = null);
}

public enum UiNotificationType
{
    Success,
    Info,
    Warning,
    Error
}

public record UiNotification(UiNotificationType Type, string Message, string? Title);

public class UiNotificationService : IUiNotificationService
{
    private readonly List<UiNotification> notifications = new();

    /// <summary>Raised when a notification is added or dismissed.</summary>
    public event Action? Changed;

    public IReadOnlyList<UiNotification> Notifications => notifications;

    public Task SuccessAsync(string message, string? title = null) => Add(UiNotificationType.Success, message, title);

    public Task InfoAsync(string message, string? title = null) => Add(UiNotificationType.Info, message, title);

    public Task WarnAsync(string message, string? title = null) => Add(UiNotificationType.Warning, message, title);

    public Task ErrorAsync(string message, string? title = null) => Add(UiNotificationType.Error, message, title);

    public void Dismiss(UiNotification notification)
    {
        notifications.Remove(notification);
        Changed?.Invoke();
    }

    private Task Add(UiNotificationType type, string message, string? title)
    {
        notifications.Add(new UiNotification(type, message, title));
        Changed?.Invoke();
        return Task.CompletedTask;
    }
}
