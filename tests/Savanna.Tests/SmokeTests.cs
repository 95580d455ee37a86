using Savanna;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void MsgTextLoads() { Assert.NotNull(new MsgText().msg0005); }
}
