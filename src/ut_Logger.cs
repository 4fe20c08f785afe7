/*
 * Static logging entry; Log takes a string and its body does nothing.
 */
using UnityEngine;

public static class ut_Logger
{
	public static void Log(string str)
	{
	}
}
