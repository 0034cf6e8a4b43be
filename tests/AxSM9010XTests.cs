using System.Windows.Forms;
using AxSM9010XLib;
using Xunit;

public class AxSM9010XTests
{
	[Fact]
	public void CallWithoutControlThrowsNamingTheMethod()
	{
		var control = new AxSM9010X();
		var e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Open(1));
		Assert.Equal("Invoke:Open", e.ToString());
	}
}
