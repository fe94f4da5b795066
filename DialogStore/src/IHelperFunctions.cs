/*
 * COM interface that turns calendar date and time parts into a long time value returned through an
 * out parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	[Guid("633DF606-575D-43d7-830D-8E7914114D5B"),ComVisible(true)]
	public interface IHelperFunctions
	{
		[PreserveSig]
		int DateTimeToUnix(int year,int month,int day,int hour,int minute,int second,out long time);
	}
}
