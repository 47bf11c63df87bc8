using System;
using System.Reflection;
using Xunit;
using Xunit.Sdk;

// Windows Forms under Mono wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: FTP.Tests.FinalizeBetweenTests]

namespace FTP.Tests
{
	// libgdiplus can crash when the finalizer thread frees fonts while the UI thread makes
	// new ones, so the fonts a test leaves behind are finalized while nothing else runs.
	public class FinalizeBetweenTestsAttribute : BeforeAfterTestAttribute
	{
		public override void Before(MethodInfo tMethod)
		{
			Settle();
		}

		public override void After(MethodInfo tMethod)
		{
			Settle();
		}

		public static void Settle()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
