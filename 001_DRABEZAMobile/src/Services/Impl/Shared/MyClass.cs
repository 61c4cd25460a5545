/*
 * Declares an empty public class with no members or behavior.
 */
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Sqlite;

namespace DRABEZA.Mobile.Services.Impl.Shared {
	public class MyClass {
	}
}
