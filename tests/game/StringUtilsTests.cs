using Xunit;

namespace Game.Tests.game
{
	public class StringUtilsTests
	{
		[Fact]
		public void WarchestAmountsBeyondIntRangeGetCommas()
		{
			Assert.Equal("3,000,000,000", StringUtils.AddCommasToNumber(3000000000L));
			Assert.Equal("1,235", StringUtils.AddCommasToNumber(1234.6f));
		}
	}
}
