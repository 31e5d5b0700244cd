using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Systin.Library
{
	/// <summary>
	/// Each class is created once a run, so that steps share state.
	/// </summary>
	public class DllLoader
	{
		private Assembly mAssembly;
		private Dictionary<Type, object> mInstances = new Dictionary<Type, object>();

		public static DllLoader LoadDll(FileInfo dll)
		{
			DllLoader retVal = new DllLoader();
			retVal.mAssembly = Assembly.LoadFrom(dll.FullName);
			return retVal;
		}

		/// <summary>
		/// The method named by the instruction's words, case ignored; null if none.
		/// </summary>
		public MethodInfo FindMethod(string instruction)
		{
			string name = instruction.Replace(" ", "");
			foreach(Type type in mAssembly.GetExportedTypes())
			{
				if(!type.IsClass || type.IsAbstract)
					continue;
				MethodInfo retVal = type.GetMethod(name,
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, Type.EmptyTypes, null);
				if(retVal != null)
					return retVal;
			}
			return null;
		}
		public object GetInstance(Type type)
		{
			object retVal;
			if(!mInstances.TryGetValue(type, out retVal))
			{
				retVal = Activator.CreateInstance(type);
				mInstances[type] = retVal;
			}
			return retVal;
		}
	}
}
