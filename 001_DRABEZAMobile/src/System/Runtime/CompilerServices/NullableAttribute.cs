/*
 * Declares an internal nullable-flags attribute that may appear at most once per target and is not
 * inherited, holding a byte array set by either constructor.
 */
namespace System.Runtime.CompilerServices
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class |
                     global::System.AttributeTargets.Event |
                     global::System.AttributeTargets.Field |
                     global::System.AttributeTargets.GenericParameter |
                     global::System.AttributeTargets.Parameter |
                     global::System.AttributeTargets.Property |
                     global::System.AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    [Microsoft.CodeAnalysis.Embedded]
    internal sealed class NullableAttribute : global::System.Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Wraps one byte in a one-element array; for example, 1 gives {1}.
        /// </summary>
        public NullableAttribute(byte a)
        {
            NullableFlags = new byte[] { a };
        }

        /// <summary>
        /// Stores the caller's array reference without copying it, so null stays null.
        /// </summary>
        public NullableAttribute(byte[] a)
        {
            NullableFlags = a;
        }
    }
}
