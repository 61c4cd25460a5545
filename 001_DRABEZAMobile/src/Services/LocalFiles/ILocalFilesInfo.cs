using System.Collections.Generic;

namespace DRABEZA.Mobile.Services.LocalFiles
{
	/// <summary>
	/// File queries under the app's own files folder.
	/// </summary>
	public interface ILocalFilesInfo
	{
		string LocalRoot { get; }
		string GetLocalFilePath(string localFile);
		bool IsLink(string fullPath);
		bool IsDirectory(string fullPath);
		bool IsFile(string fullPath);
		bool Exists(string fullPath);
		IEnumerable<string> GetEntries(string fullPath);
		string GetParent(string fullPath);
	}
}
