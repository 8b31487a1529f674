using System;
using Talvolia.Belmevel.Common;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class CommonTests
	{
		[Fact]
		public void HourItemPlaceholder()
		{
			Assert.True(true);
		}
	}
}
