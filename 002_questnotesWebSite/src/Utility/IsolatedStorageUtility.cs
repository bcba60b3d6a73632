/*
 * Loads scenario files kept in isolated storage into media elements and bitmap images, and tells
 * whether an id points at a local scenario's content. Files live under scenario/{scenario id}/,
 * keyed only by the file name part of the id.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Utility
{
    public static class IsolatedStorageUtility
    {
		public static void SetLocalStream(this MediaElement media,string id)
		{
			Stream imageLocalStream = GetLocalStream(id);
			if(imageLocalStream != null)
			{
				using(imageLocalStream)
				{
					media.SetSource(imageLocalStream);
					imageLocalStream.Close();
				}
			}
		}
		public static void SetLocalStream(this BitmapImage image, string id)
		{
			Stream imageLocalStream = GetLocalStream(id);
			if(imageLocalStream != null)
			{
				using(imageLocalStream)
				{
					image.SetSource(imageLocalStream);
					imageLocalStream.Close();
				}
			}
		}
		
		public static bool IsLocalResource(string id)
		{
			if (UserDataManager.ScenarioData != null && UserDataManager.ScenarioData.IsLocal)
			{
	    		// The prefix is built from a fixed host and the master id of the character's copy
	    		// of the current scenario.
	    		var baseUri = string.Format("{0}/{1}","http://content.example",UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id).Scenario.MasterId);
	    		if (string.IsNullOrEmpty(id) == false && id.StartsWith(baseUri))
	    		{
	    			return true;
	    		}
			}
			return false;
		}

        public static Stream GetLocalStream(string id)
        {
			var filestorage = UserDataManager.IsolatedStorageFile;
            try
            {
				var fileName = System.IO.Path.GetFileName(id);
				// Example: id "img/a.png" in scenario s1 maps to scenario/s1/a.png; a missing file
				// or any exception gives null.
				var directoryPath = "scenario/" + UserDataManager.ScenarioData.Id + "/" + fileName;
				if (filestorage.FileExists(directoryPath))
				{
					return new IsolatedStorageFileStream(directoryPath,FileMode.Open,filestorage);
				}
            }
            catch
            {
            }
            return null;
        }
    }
}
