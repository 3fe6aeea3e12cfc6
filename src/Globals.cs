/*
 * Ten process-wide Hashtable slots shared across the assembly; none is created here, so each stays
 * null until assigned.
 */
using System.Collections;

internal class Globals
{
	internal static Hashtable Table1;
	internal static Hashtable Table2;
	internal static Hashtable Table3;
	internal static Hashtable Table4;
	internal static Hashtable Table5;
	internal static Hashtable Table6;
	internal static Hashtable Table7;
	internal static Hashtable Table8;
	internal static Hashtable Table9;
	internal static Hashtable Table10;
}
