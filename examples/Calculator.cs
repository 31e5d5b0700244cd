using System;

namespace Examples
{
	/// <summary>
	/// A language driver for calculator.txt: its steps share one total.
	/// </summary>
	public class Calculator
	{
		private int mTotal = 0;

		public void AddTwo()
		{
			mTotal += 2;
		}
		public void AddThree()
		{
			mTotal += 3;
		}
		public void TotalIsFive()
		{
			if(mTotal != 5)
				throw new Exception("total is " + mTotal);
		}
	}
}
