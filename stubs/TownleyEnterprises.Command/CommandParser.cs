// Stand-in for the TownleyEnterprises.Command parser, which no registry serves: what Program.cs calls.
using System;
using System.Collections.Generic;

namespace TownleyEnterprises.Command
{
	public interface ICommandListener
	{
		string Description { get; }
		CommandOption[] Options { get; }
		void OptionMatched(CommandOption opt, string arg);
	}

	public class CommandOption
	{
		private string mLongName;
		internal char mShortName;
		internal bool mHasArg;
		internal string mDescription;
		internal string mArgValue;

		public CommandOption(string longName, char shortName, bool hasArg, string argHelp, string description)
		{
			mLongName = longName;
			mShortName = shortName;
			mHasArg = hasArg;
			mDescription = description;
		}
		public string LongName
		{
			get{ return mLongName; }
		}
		public string ArgValue
		{
			get{ return mArgValue; }
		}
	}

	public class CommandParser
	{
		private string mAppName;
		private List<ICommandListener> mListeners = new List<ICommandListener>();

		public CommandParser(string appName)
		{
			mAppName = appName;
		}
		public void AddCommandListener(ICommandListener l)
		{
			mListeners.Add(l);
		}

		/// <summary>
		/// An option with a value takes the next argument, or "" at the end.
		/// </summary>
		public void Parse(string[] args)
		{
			for(int i = 0; i < args.Length; i++)
			{
				string arg = args[i];
				foreach(ICommandListener listener in mListeners)
				{
					foreach(CommandOption opt in listener.Options)
					{
						if(arg != "--" + opt.LongName && arg != "-" + opt.mShortName)
							continue;
						opt.mArgValue = "";
						if(opt.mHasArg && i + 1 < args.Length)
						{
							i++;
							opt.mArgValue = args[i];
						}
						listener.OptionMatched(opt, opt.mArgValue);
					}
				}
			}
		}
		public void Usage()
		{
			Console.WriteLine("Usage: " + mAppName + " [options]");
			foreach(ICommandListener listener in mListeners)
			{
				foreach(CommandOption opt in listener.Options)
				{
					Console.WriteLine("  -" + opt.mShortName + ", --" + opt.LongName + "\t" + opt.mDescription);
				}
			}
		}
	}
}
