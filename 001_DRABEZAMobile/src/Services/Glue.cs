namespace DRABEZA.Mobile.Services
{
	/// <summary>
	/// Marks the platform-independent service group.
	/// </summary>
	public class Glue
	{
	}
}
