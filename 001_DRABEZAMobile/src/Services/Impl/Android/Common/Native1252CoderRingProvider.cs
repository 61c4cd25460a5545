/*
 * Maps a byte value to the character it has under Java's Cp1252 charset. Each distinct int is
 * converted once and the result is kept in a per-instance cache.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	public class Native1252CoderRingProvider : INative1252CoderRingProvider {

		Dictionary<int, char> intToCharCache = new Dictionary<int, char>();

		public Native1252CoderRingProvider() { }

		public char ToChar(int i) {
			if (!intToCharCache.ContainsKey(i)) {
				// Outside a checked context the cast keeps only the low eight bits, so 0x141
				// decodes like 0x41, although each int is cached under its own key.
				intToCharCache[i] = (new Java.Lang.String(new byte[] { (byte) i }, "Cp1252")).CharAt(0);
			}
			return intToCharCache[i];
		}
	}
}
