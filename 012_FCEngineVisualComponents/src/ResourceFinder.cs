/*
 * Declares a public class with no fields, properties or methods.
 */
using System.Resources;

public class ResourceFinder
{
    /// <summary>
    /// Takes no arguments and sets nothing up.
    /// </summary>
    public ResourceFinder()
    {    
    }
}
