/// <summary>
/// The messages that the launcher can show
/// </summary>
public enum Document
{
    ExprInvalid,
    ExeNotFoundMessage,
    ExeLaunchFailedShell,
    ExeLaunchFailedUnknown,
    GenericEx
}
