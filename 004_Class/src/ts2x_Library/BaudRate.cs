/*
 * Holds a fixed list of serial baud rates, each paired with an index byte, and hands them out one
 * at a time so a caller can try each rate in turn. Next returns the first rate not yet handed out
 * and marks it; init clears all the marks to start over.
 */
using System;

namespace ts2x_Library
{
	class BaudRateInfo
	{
		public int baudrate ;
		public byte index ;
        public bool chk;
		public BaudRateInfo(int BaudRate, byte Index)
		{
			baudrate = BaudRate;
			index = Index ;
            chk = false;
		}
	}

	class ccBaudRate
	{
		/// <summary>
		/// Next tries rates in this order, starting with 9600.
		/// </summary>
		BaudRateInfo []RateArr= {
								 new BaudRateInfo(9600, 12), 
								 new BaudRateInfo(115200, 1),
								 new BaudRateInfo(19200, 6),
								 new BaudRateInfo(38400, 3),
								 new BaudRateInfo(57600, 2),
    	 					 }; 

		public int BaudRateItem(int index)
		{
			return RateArr[index].baudrate;
		}

		public int Count
		{
			get
			{
				return RateArr.Length;
			}
		}
		public BaudRateInfo Next()
		{
			foreach(BaudRateInfo S in	RateArr)
			{
                if (S.chk == false)
				{
                    S.chk = true;
                    return S;
				}
			}
			// Returns null once all five rates have been handed out, until init is called.
			return null;
		}
		public void init()
		{
			foreach(BaudRateInfo S in	RateArr)
			{
				S.chk = false;
			}
		}
		public BaudRateInfo IndexOf(int baudrate)
		{
			foreach(BaudRateInfo S in RateArr)
			{
				if(S.baudrate == baudrate)
				{
					return S;
				}
			}
			return null;
		}

	}
}
