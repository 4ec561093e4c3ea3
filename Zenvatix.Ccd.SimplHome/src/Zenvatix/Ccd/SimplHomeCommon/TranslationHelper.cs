/*
 * Lists culture names as the base names of the .json files in a subfolder of the translations
 * folder.
 */
namespace Zenvatix.Ccd.SimplHomeCommon
{
	using System.Collections.Generic;

	using Crestron.SimplSharp;
	using Crestron.SimplSharp.CrestronIO;



	public static class TranslationHelper
	{
		public static List<string> GetCultureNames(string translationsFolderPath, string subDir)
		{
			string pathUsed = Path.Combine(translationsFolderPath, subDir);
			string [] cultureFiles = Directory.GetFiles(pathUsed, "*.json");
			List<string> cultureNames = new List<string>();
			foreach (string nextCultureFile in cultureFiles) {
				// The extension is dropped, so "en-US.json" yields "en-US".
				cultureNames.Add(Path.GetFileNameWithoutExtension(nextCultureFile));
			}

			return cultureNames;
		}
	} 
} 
