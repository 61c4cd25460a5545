/*
 * Declares an internal sealed attribute class that is itself marked [Embedded].
 */
namespace Microsoft.CodeAnalysis
{
    [Embedded]
    internal sealed class EmbeddedAttribute : global::System.Attribute
    { }
}
