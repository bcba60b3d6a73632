using System.Collections.Generic;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Controls.Master
{
	/// <summary>
	/// Handles one object per file; ImportExportListHelper is the variant for lists.
	/// </summary>
	public class ImportExportHelper<T> : IImportExportHelper where T : class,ISerializedCloneable
	{
		public object Deserialize(string data)
		{
			T obj = SerializeUtility.Deserialize<T>(data);
			return obj;
		}
		public string Serialize(object data)
		{
			// An object of another type becomes null through the "as" cast before it is
			// serialized.
			var text = SerializeUtility.Serialize<T>(data as T);
			return text;
		}
	}


	public class ImportExportListHelper<T> : IImportExportHelper where T : class,ISerializedCloneable
	{
		public object Deserialize(string data)
		{
			List<T> obj = SerializeUtility.DeserializeList<T>(data);
			return obj;
		}
		public string Serialize(object data)
		{
			var text = SerializeUtility.SerializeList<T>(data as IEnumerable<T>);
			return text;
		}
	}
}
