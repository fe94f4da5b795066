using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	[Guid("8295FE5F-6698-405F-8094-A3490B78B7C1"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class HelperFunctions : IHelperFunctions
	{
		/// <summary>
		/// Seconds since 1970-01-01 00:00:00; a date that does not exist gives 0 and status 1.
		/// </summary>
		public int DateTimeToUnix(int year,int month,int day,int hour,int minute,int second,out long time)
		{
			time = 0;
			try
			{
				time = (long)(new DateTime(year, month, day, hour, minute, second) - new DateTime(1970, 1, 1)).TotalSeconds;
				return 0;
			}
			catch (ArgumentException)
			{
				return 1;
			}
		}
	}
}
