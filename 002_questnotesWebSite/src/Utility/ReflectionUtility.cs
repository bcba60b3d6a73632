/*
 * Reflection helpers that return the executing assembly's version and read a property by name,
 * giving null when the read fails.
 */
using System;
using System.Reflection;

namespace questnotesWebSite.Utility
{
	public static class ReflectionUtility
	{
		public static Version GetAssemblyVersion()
		{
			string assemblyQualifiedName = Assembly.GetExecutingAssembly().FullName;

			// アセンブリ情報をメンバごとに分解
			AssemblyName asmName = new AssemblyName(assemblyQualifiedName);

			return asmName.Version;
		}

		public static object GetPropertyValue(this object targetObject, string propertyName)
		{
			Type type = targetObject.GetType();
			// GetProperty returns null for an unknown name, and the GetValue call on it then
			// throws inside the try, so the method returns null.
			PropertyInfo pInfo = type.GetProperty(propertyName);

			try
			{
				return pInfo.GetValue(targetObject, null);
			}
			catch
			{
				return null;
			}
		}
	}
}
