using System.Reflection;

/// <summary>
/// A class that handles and gets the resource text bundle as if it were a resource manager
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings
{
    static System.Resources.ResourceManager resourceManager;

    static System.Globalization.CultureInfo culture;

    internal ResourceStrings()
    {
    }
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static System.Resources.ResourceManager GetResourceManager()
    {
        // The manager is created on the first call and reused by later calls.
        if ((resourceManager == null))
        {
            resourceManager = new System.Resources.ResourceManager(TextLookup.LoadString(2105913453), typeof(ResourceStrings).Assembly);
        }

        return resourceManager;
    }

    /// <summary>
    ///   Returns the culture used for resource lookups.
    /// </summary>
    internal static System.Globalization.CultureInfo GetCulture()
    {
        // This is null until SetCulture is called. A null culture makes ResourceManager lookups
        // fall back to the current thread's CurrentUICulture.
        return culture;
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    internal static void SetCulture(System.Globalization.CultureInfo value)
    {
        // This only stores the value. The thread's own CurrentUICulture is not changed.
        culture = value;
    }
}
