/*
 * Hands out a log by name; the log interface itself declares no members.
 */
namespace DRABEZA.Mobile.Services.SparseLog
{
	public interface ISparseLogProvider
	{
		ISparseLog LogWithName(string logname);
	}

	public interface ISparseLog
	{
	}
}
