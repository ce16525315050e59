using System.Collections.Generic;

/// <summary>
/// A way of registering type extensions, finding the appropriate extension for a base or
/// derived type in the future.  The registry will use reflection information provided by
/// Get or GetByType to recursively traverse an inheritance tree until a suitable match exist.
/// </summary>
public class DynamicExtensionRegistry<ExtensionType> where ExtensionType : class
{
    /// <summary>
    /// Holds exactly one extension per type; the registry does not look at interfaces, only the
    /// BaseType chain.
    /// </summary>
    private Dictionary<System.Type, ExtensionType> registry = new Dictionary<System.Type, ExtensionType>();

    // Register the extension against an explicit type parameter.
    public void Register<Type>(ExtensionType extension)
    {
        Register(typeof(Type), extension);
    }

    // Register the extension against an explicit type.
    public void Register(System.Type type, ExtensionType extension)
    {
        // Dictionary.Add throws if the same type is registered twice.
        registry.Add(type, extension);
    }

    // Get the extension for the runtime type of an object.
    public ExtensionType Get(object obj)
    {
        // Throws NullReferenceException for a null obj.
        return GetByType(obj.GetType());
    }

    /// <summary>
    /// Get an extension for a specified type.
    /// 
    /// This will retrieve the type heirarchy of type and walk it until it finds
    /// an extension for a registered type.
    /// </summary>
    public ExtensionType GetByType(System.Type type)
    {
        ExtensionType extension = null;
        // Walks up the class chain, so an extension registered for a base class serves every
        // derived type without its own entry; returns null when none exists up to object.
        while (extension == null && type != null && !registry.TryGetValue(type, out extension))
        {
            type = type.BaseType;
        }
        return extension;
    }
}
