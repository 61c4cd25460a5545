/*
 * Exposes three sbyte values of the Java class com/flurry/android/Constants to C#. Female is 0,
 * Male is 1 and Unknown is -1, and each is tied by Register to its Java field name. The abstract
 * base has an internal constructor, so only this assembly can create or derive from it. The
 * Obsolete subclass with error set to true turns any use of the old name into a compile error.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android {
    // Metadata.xml XPath type reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']"
    [global::Android.Runtime.Register ("com/flurry/android/Constants", DoNotGenerateAcw=true)]
    public abstract class Constants : Java.Lang.Object {
        [global::Android.Runtime.Register ("FEMALE")]
        public const sbyte Female = (sbyte) 0;

        [global::Android.Runtime.Register ("MALE")]
        public const sbyte Male = (sbyte) 1;

        [global::Android.Runtime.Register ("UNKNOWN")]
        public const sbyte Unknown = (sbyte) -1;

        internal Constants ()
        {
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='Constants']"
    [global::Android.Runtime.Register ("com/flurry/android/Constants", DoNotGenerateAcw=true)]
    [global::System.Obsolete ("Use the 'Constants' type. This type will be removed in a future release.", true)]
    public abstract class ConstantsConsts : Com.Flurry.Android.Constants {
        /// <summary>
        /// Being private, this constructor also blocks any further subclass.
        /// </summary>
        private ConstantsConsts () : base ()
        {}
    }
}
