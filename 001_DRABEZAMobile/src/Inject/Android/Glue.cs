/*
 * Holds type references to the shared and Android service Glue classes.
 */
using System;

namespace DRABEZA.Mobile.Inject.Android
{
	public class Glue
	{
		Type[] glueTypes = new Type[]{
		typeof(DRABEZA.Mobile.Services.Glue),
		typeof(DRABEZA.Mobile.Services.Impl.Android.Glue),
		};

		public Glue()
		{
		}
	}
}
