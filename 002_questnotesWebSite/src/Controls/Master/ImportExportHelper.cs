/*
 * Adapters that let an import/export control serialize and deserialize one T or a list of T
 * through SerializeUtility; Serialize casts with as, so an object of another type reaches the
 * serializer as null.
 */
using System.Collections.Generic;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Controls.Master
{
	public class ImportExportHelper<T> : IImportExportHelper where T : class,ISerializedCloneable
	{
		public object Deserialize(string data)
		{
			return SerializeUtility.Deserialize<T>(data);
		}
		public string Serialize(object data)
		{
			return SerializeUtility.Serialize<T>(data as T);
		}
	}


	public class ImportExportListHelper<T> : IImportExportHelper where T : class,ISerializedCloneable
	{
		public object Deserialize(string data)
		{
			return SerializeUtility.DeserializeList<T>(data);
		}
		public string Serialize(object data)
		{
			return SerializeUtility.SerializeList<T>(data as IEnumerable<T>);
		}
	}
}
