using System;
using System.IO;
using TownleyEnterprises.Command;
using Systin.Library;

namespace Systin_Console
{
	class Program
	{
		private class SystinOptions	: ICommandListener
		{
			private static CommandOption _inputFile = new CommandOption
				(
					"InputFile",	/* long option string	*/
					'i',						/* short option charactor */
					true,						/* has directly following value */
					null,
					"Path to Test File"			/* Description */
				);
			private static CommandOption _languageDriver = new CommandOption
				(
					"Driver",	/* long option string	*/
					'd',						/* short option charactor */
					true,						/* has directly following value */
					null,
					"specify the path to the language Library dll"			/* Description */
				);
			private static CommandOption[] _mainopts = { _inputFile, _languageDriver };
			private string mInputFile = ""; 
			private string mDriver = ""; 
			#region ICommandListener Members

			public string InputFile
			{
				get{ return mInputFile; }
			}
			public string Driver
			{
				get{ return mDriver; }
			}
			public string Description
			{
				get
				{
					return "Description of stuff";
				}
			}
			public CommandOption[] Options
			{
				get
				{
					return _mainopts;
				}
			}

			/// <summary>
			/// Options are told apart by long name, so these strings must stay equal to the names
			/// given to _inputFile and _languageDriver above.
			/// </summary>
			public void OptionMatched(CommandOption opt, string arg)
			{
				if(opt.LongName.Equals("InputFile"))
				{
					this.mInputFile = opt.ArgValue.ToString();
				}
				if(opt.LongName.Equals("Driver"))
				{
					this.mDriver = opt.ArgValue.ToString();
				}
			}

			#endregion
		}

		int Run(string[] cmdLine)
		{
			return 0;
		}
		void ProcessSingleLanguageDll()
		{
		}
		void DetermineUnhandledArguments()
		{
		}

		/// <summary>
		/// Main returns -1 when a required option is missing and 0 once the test file has been run.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			CommandParser parser = new CommandParser("Systin");

			/*
			 * Allocate the listener that will tell us which options were selected
			 */
			SystinOptions optlist = new SystinOptions();
			/*
			 * Each instance of SystinOptions must be added to the parser to listen for
			 * commands we care about
			 */
			parser.AddCommandListener(optlist);


			/*
			 * Parse the command line
			 */
			parser.Parse(args);
			// Both fields start as empty strings and are only set when their option is matched, so
			// a length of zero means the option was never given; no null check is needed here.
			if(	(optlist.InputFile.Length == 0)    || 
				(optlist.Driver.Length == 0))
			{
				Console.WriteLine("InputFile and Driver path are both required parameters");
				parser.Usage();
				return -1;
			}
			FileInfo fileInf;
			FileInfo dllInf;
			fileInf = Validate(optlist.InputFile);
			dllInf = Validate(optlist.Driver);
			// The script is loaded before the driver, so a bad script path fails before any driver
			// library is loaded.
			TestFileLoader loader = TestFileLoader.OpenAndProcessInputFile(fileInf);
			DllLoader dll = DllLoader.LoadDll(dllInf);
			SystinEngine.ExecuteTestFile(loader.Instructions, ref dll);
			return 0;
		}

		/// <summary>
		/// Only checks that a path was supplied; the FileInfo is built without checking that the
		/// file exists.
		/// </summary>
		private static FileInfo Validate(string p)
		{
			if(p == null)
				throw new ArgumentNullException("p");
			if(p.Length == 0)
				throw new ArgumentNullException("p");
			FileInfo retVal;
			retVal = new FileInfo(p);
			return retVal;
		}
	}
}
