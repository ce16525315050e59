/*
 * Checks ConnectionSessionStats averaging over matched tokens only: "a" gives 60 + 40 = 100 bytes
 * and "b" 100 + 200 = 300, so the mean is 200 and the max 300, while the reply to "other" never
 * counts.
 */
using com.torvinex.network;
using Xunit;

namespace Game.Tests.network
{
	public class ConnectionSessionStatsTests
	{
		[Fact]
		public void DataSizeIsARunningMeanOfMatchedReplies()
		{
			var stats = new ConnectionSessionStats();
			stats.RecordRequest("a", new byte[60]);
			stats.EndRecord("a", new byte[40]);
			stats.RecordRequest("b", new byte[100]);
			stats.EndRecord("b", new byte[200]);
			stats.RecordRequest("c", new byte[10]);
			stats.EndRecord("other", new byte[10]);

			Assert.Equal(200.0, stats.connectionRate, 6);
			Assert.Equal(2, stats.connectionRateCount);
			Assert.Equal(300, stats.maxDataSize);
		}
	}
}
