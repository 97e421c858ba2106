using Xunit;
public class SmokeTest
{
    [Fact]
    public void Runs() { Assert.Equal(18, GlobalObjects.ENE_VER_NUMBER); }
}
