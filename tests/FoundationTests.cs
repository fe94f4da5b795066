/*
 * Tests of two DialogStore foundations: the Unix-time helper and the window handle stack that the
 * store passes on to the dialogs. Parallel runs are turned off for the whole assembly, so tests
 * that share FormDriver's static step queue never overlap.
 */
using System;
using System.Collections.Generic;
using DialogStore;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class FoundationTests
	{
		[Fact]
		public void DateTimeToUnixGivesSecondsSince1970AndRefusesADateThatDoesNotExist()
		{
			IHelperFunctions helper = new HelperFunctions();
			long time;
			// Status 0 means success. 2009-02-13 23:31:30 gives 1234567890 seconds since 1970.
			Assert.Equal(0, helper.DateTimeToUnix(2009, 2, 13, 23, 31, 30, out time));
			Assert.Equal(1234567890L, time);
			// February 30 and month 13 do not exist, so the helper gives a non-zero status.
			Assert.NotEqual(0, helper.DateTimeToUnix(2009, 2, 30, 0, 0, 0, out time));
			Assert.NotEqual(0, helper.DateTimeToUnix(2009, 13, 1, 0, 0, 0, out time));
		}

		[Fact]
		public void TheWindowHandleStackHandedInIsTheOneTheDialogsUse()
		{
			List<string> calls = new List<string>();
			GetTopWindowHandleFce top = () => { calls.Add("top"); return (IntPtr)7; };
			AddTopMostWindowFce add = window => calls.Add("add " + window);
			RemoveTopMostWindow remove = window => calls.Add("remove " + window);
			WindowHandleStack stack = new WindowHandleStack();
			stack.Init(top, add, remove);
			IDialogStore store = new DialogStore.DialogStore();
			Assert.Equal(0, store.InitWindowHandleStack(stack));

			// The calls go through the static Tools.windowHandleStack. The recorded order shows
			// that each one reached the callbacks of the stack handed to InitWindowHandleStack.
			DialogStore.Tools.windowHandleStack.AddTopMostWindow((IntPtr)5);
			Assert.Equal((IntPtr)7, DialogStore.Tools.windowHandleStack.GetTopWindowHandle());
			DialogStore.Tools.windowHandleStack.RemoveTopMostWindow((IntPtr)5);
			Assert.Equal(new[] { "add 5", "top", "remove 5" }, calls);
		}
	}
}
