/*
 * Converts text to long, int or TimeSpan, returning the caller's default instead of throwing when
 * the text does not parse.
 */
namespace LanlaNor
{
    using System;

    internal static class ElmevelConvertor
    {
        public static Int64 safeToLong(string inStr, Int64 inDefault)
        {            
            Int64 lRes = inDefault;

            try 
	        {	
		        // A failed TryParse sets lRes to zero through its out argument, so the default is
		        // restored: "12a" with default 5 yields 5, not 0.
		        if (!Int64.TryParse(inStr, out lRes))
		            lRes = inDefault;
	        }
	        catch {}

            return lRes;
        }
 
        public static int safeToInt(string inStr, int inDefault)
        {
            int lRes = inDefault;

            try 
	        {	
		        if (!int.TryParse (inStr, out lRes))
		            lRes = inDefault;
	        }
	        catch{}

            return lRes;
        }

        public static TimeSpan safeToTime(string inStr, TimeSpan inDefault)
        {
            TimeSpan lRes = inDefault;

            try
            {
                if (!TimeSpan.TryParse(inStr, out lRes))
                    lRes = inDefault;
            }
            catch { }

            return lRes;
        }
    }
}
