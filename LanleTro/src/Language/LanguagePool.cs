using System.Collections.Generic;

namespace LanleTro.Language
{

	/// <summary>
	/// Keyed by file path; at most one pack per path.
	/// </summary>
	public class LanguagePool : Dictionary<string, LanguagePack>
	{
		public LanguagePool()
		{
			// does nothing
		}

		/// <summary>
		/// add a language pack from a file and for a specified path
		/// </summary>
		/// <param name="path">the path of the file to load</param>
		/// <param name="pack">the language pack of the contents to add</param>
		public void AddLanguagePack(string path, LanguagePack pack)
		{
			// Overwrites instead of Add so reloading a path never throws on a duplicate key.
			if (this.ContainsKey(path))
			{
				this[path] = pack;
			}
			else
			{
				this.Add(path, pack);
			}
		}

		/// <summary>
		/// Returns a loaded language pack to your by key
		/// </summary>
		public LanguagePack GetLanguagePack(string path)
		{
			if (this.ContainsKey(path))
			{
				return this[path];
			}
			else
			{
				return null;
			}
		}
	}
}
