/*
 * Checks the full name of the assembly that defines int against fixed suffixes; each method tests
 * one suffix.
 */
using System;
using System.Xml.Schema;

namespace DataSet2Util
{
	public class DesignerUtil
	{
		public static bool IsDesignTime()
		{
			System.Reflection.Assembly asm = typeof(int).Assembly;
			// Upper-casing the full name lets a lowercase token still match this uppercase suffix.
			if(asm != null && asm.FullName.ToUpper().EndsWith("B77A5C561934E089")) 
				return true;
			return false;
		}
		public static bool IsRunTime()
		{
			System.Reflection.Assembly asm = typeof(int).Assembly;
			if(asm != null && asm.FullName.ToUpper().EndsWith("969DB8053D3322AC")) 
				return true;
			return false;
		}
	}
}
