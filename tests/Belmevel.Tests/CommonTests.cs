/*
 * Checks two helpers: a card number masked to its last four digits, and HourItem's display text,
 * empty prompt, value equality and rejection of hour 24.
 */
using System;
using Talvolia.Belmevel.Common;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class CommonTests
	{
		[Fact]
		public void CreditCardNumberKeepsOnlyItsLastFourDigits()
		{
			Assert.Equal("************1111", Formatting.FormatCreditCardNum("4111-1111-1111-1111"));
		}

		[Fact]
		public void HourItemShowsItsHourOrAskForOne()
		{
			Assert.Equal(DateTime.Today.AddHours(15).ToString("h tt"), new HourItem(15).ToString());
			Assert.Equal("Choose Time", HourItem.CreateEmpty().ToString());
			Assert.Equal(new HourItem(9), new HourItem(9));
			Assert.Throws<HourOutOfRangeExcep>(() => new HourItem(24));
		}
	}
}
