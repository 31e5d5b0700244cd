/*
 * Reads a test file into a list of instructions, one per line, in file order, with surrounding
 * whitespace trimmed and blank lines dropped, ready for SystinEngine to run.
 */
using System.Collections.Generic;
using System.IO;

namespace Systin.Library
{
	public class TestFileLoader
	{
		private List<string> mInstructions = new List<string>();

		public List<string> Instructions
		{
			get{ return mInstructions; }
		}
		public static TestFileLoader OpenAndProcessInputFile(FileInfo file)
		{
			TestFileLoader retVal = new TestFileLoader();
			foreach(string line in File.ReadAllLines(file.FullName))
			{
				string instruction = line.Trim();
				if(instruction.Length > 0)
					retVal.mInstructions.Add(instruction);
			}
			return retVal;
		}
	}
}
