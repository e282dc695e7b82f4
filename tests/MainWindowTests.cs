using Xunit;

namespace FenveNex.Tests;

public class MainWindowTests
{
	[Fact]
	public void TypedSubjectShowsDecoded()
	{
		using var window = new MainWindow();
		window.Controls["subjectTextBox"].Text = "=?utf-8?B?Q2Fmw6kgY3LDqG1l?=";
		Assert.Equal("Café crème", window.Controls["decodedTextBox"].Text);
	}
}
