using Xunit;

namespace FenveNex.Tests;

public class MainWindowTests
{
	[Theory]
	[InlineData("=?utf-8?B?Q2Fmw6kgY3LDqG1l?=", "Café crème")]
	[InlineData("=?UTF-8?B?x?= =?Windows-1252?Q?L=E2=80=99=C3=A9t=C3=A9?=", "=?UTF-8?B?x L’été")]
	[InlineData("=?UTF-8?B?Q2Fmw6k=?=", "=?UTF-8?B?Q2Fmw6k=?=")]
	[InlineData("=?utf-8?Q?Caf=C3=A9_cr=C3=A8me?=", "=?utf-8?Q?Caf=é_cr=ème?=")]
	[InlineData("=?utf-8?B?Caf*?=", "=?utf-8?B?Caf*?=")]
	public void TypedSubjectShowsDecoded(string subject, string expected)
	{
		using var window = new MainWindow();
		window.Controls["subjectTextBox"].Text = subject;
		Assert.Equal(expected, window.Controls["decodedTextBox"].Text);
	}

	[Fact]
	public void EmptiedSubjectEmptiesDecoded()
	{
		using var window = new MainWindow();
		window.Controls["subjectTextBox"].Text = "=?utf-8?B?Q2Fmw6kgY3LDqG1l?=";
		window.Controls["subjectTextBox"].Text = "";
		Assert.Equal("", window.Controls["decodedTextBox"].Text);
	}
}
