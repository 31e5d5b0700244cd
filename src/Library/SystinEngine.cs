/*
 * Runs each instruction in turn as the matching method on its class's shared instance, printing
 * UNKNOWN, PASSED or FAILED and carrying on after any failure.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Systin.Library
{
	public class SystinEngine
	{
		public static void ExecuteTestFile(List<string> instructions, ref DllLoader dll)
		{
			foreach(string instruction in instructions)
			{
				MethodInfo method = dll.FindMethod(instruction);
				if(method == null)
				{
					Console.WriteLine("UNKNOWN: " + instruction);
					continue;
				}
				try
				{
					// DoNotWrapExceptions makes the step's own exception, not a
					// TargetInvocationException, reach the catch, so its message is printed.
					method.Invoke(dll.GetInstance(method.ReflectedType), BindingFlags.DoNotWrapExceptions, null, null, null);
					Console.WriteLine("PASSED: " + instruction);
				}
				catch(Exception e)
				{
					Console.WriteLine("FAILED: " + instruction + " (" + e.Message + ")");
				}
			}
		}
	}
}
