/*
 * Declares Glue, a public class in the Android services namespace with no fields, methods or
 * constructor of its own, so it carries no state or behavior.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Services.SparseLog;
using DRABEZA.Mobile.Services.Impl.Android.Essential.Common;
using DRABEZA.Mobile.Services.Impl.Android.Essential.Logger;
using DRABEZA.Mobile.Services.YesNo;
using DRABEZA.Mobile.Services.Impl.Android.YesNo;

namespace DRABEZA.Mobile.Services.Impl.Android
{
    public class Glue
    {
    }
}
