/*
 * Tests Updater by writing tab-separated lines (product, kind, text, action) to the agent's
 * updates file, running CheckForUpdates for one product and inspecting the arguments of the
 * UpdateCheckComplete event. Agent-side effects are checked by polling the agent's log file. xUnit
 * creates a new instance per test, so Dispose removes both files after every test.
 */
using System;
using System.IO;
using System.Threading;
using AgentWrapper;
using Talvolia.Belmevel.GUI.AppUpdate;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class UpdaterTests : IDisposable
	{
		const string Product = "{8F156C85-23F2-4F13-89A6-B0B286D1B4CD}";

		public void Dispose()
		{
			File.Delete(AgentClass.UpdatesFile);
			File.Delete(AgentClass.LogFile);
		}

		static void WriteUpdates(params string[] lines)
		{
			File.WriteAllLines(AgentClass.UpdatesFile, lines);
			// Clears the old log so that entries from an earlier check cannot satisfy
			// AssertAgentLogged.
			File.Delete(AgentClass.LogFile);
		}

		static UpdateCheckCompleteEventArgs Check(bool apply)
		{
			UpdateCheckCompleteEventArgs result = null;
			ManualResetEvent done = new ManualResetEvent(false);
			Updater updater = new Updater();
			// The handler sets ApplyUpdate itself, so the test chooses whether the update is
			// accepted or declined.
			updater.UpdateCheckComplete += delegate(object sender, UpdateCheckCompleteEventArgs e) { e.ApplyUpdate = apply; result = e; done.Set(); };
			updater.CheckForUpdates(Product);
			// Waits up to 10 seconds, so a missing event fails the test instead of hanging it.
			Assert.True(done.WaitOne(10000));
			return result;
		}

		// The agent is asked to run or reset after the handlers return, so wait for its log.
		static void AssertAgentLogged(string entry)
		{
			Assert.True(SpinWait.SpinUntil(() =>
			{
				// IOException covers a log that does not exist yet or is still being written; both
				// count as not logged yet.
				try { return File.ReadAllText(AgentClass.LogFile).Contains(entry); }
				catch (IOException) { return false; }
			}, 10000));
		}

		[Fact]
		public void NoUpdateForTheProduct()
		{
			// Only the product field differs, so the check should find nothing for this product.
			WriteUpdates("{OTHER}\tNextUse\tNew version\tInstall");
			UpdateCheckCompleteEventArgs e = Check(false);
			Assert.Equal(UpdateType.UNKNOWN, e.UpdateType);
			Assert.Empty(e.Messages);
		}

		[Fact]
		public void InformationMessage()
		{
			WriteUpdates(Product + "\tInfo\tNew stores open\tDisplay");
			UpdateCheckCompleteEventArgs e = Check(false);
			Assert.Equal(UpdateType.UNKNOWN, e.UpdateType);
			UpdateInformationMessage m = Assert.IsType<UpdateInformationMessage>(Assert.Single(e.Messages));
			Assert.Equal("New stores open", m.Message);
			Assert.False(m.ShouldExit);
		}

		[Fact]
		public void OutageMessageComesLastAndExits()
		{
			// The outage line is written first but is expected last, with ShouldExit set.
			WriteUpdates(Product + "\tInfo\tService down tonight\tOutage", Product + "\tInfo\tNew stores open\tDisplay");
			UpdateCheckCompleteEventArgs e = Check(false);
			Assert.Equal(2, e.Messages.Count);
			Assert.False(((UpdateInformationMessage)e.Messages[0]).ShouldExit);
			Assert.Equal("Service down tonight", ((UpdateInformationMessage)e.Messages[1]).Message);
			Assert.True(((UpdateInformationMessage)e.Messages[1]).ShouldExit);
		}

		[Fact]
		public void DeclinedOptionalUpdateWaitsForTheInterval()
		{
			WriteUpdates(Product + "\tSoftware\tVersion 2.1\tInstall");
			Assert.Equal(UpdateType.OPTIONAL, Check(false).UpdateType);
			AssertAgentLogged("ResetLastCheckPerformed\t" + Product);
			// Running the same check again right away must not offer the declined update.
			Assert.Equal(UpdateType.UNKNOWN, Check(false).UpdateType);
		}

		[Fact]
		public void CriticalUpdateIsRun()
		{
			WriteUpdates(Product + "\tNextUse\tVersion 3.0\tInstall");
			Assert.Equal(UpdateType.CRITICAL, Check(true).UpdateType);
			AssertAgentLogged("AppUpdate\t" + Product + "\t" + RunType.RUN_TYPE_NOW);
		}
	}
}
