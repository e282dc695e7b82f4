/*
 * Checks that setting the subject box's Text, which raises TextChanged, fills the read-only box
 * with the MIME encoded-word decoding.
 */
using Xunit;

namespace FenveNex.Tests;

public class MainWindowTests
{
	/// <summary>
	/// Expected: whitespace between adjacent encoded words is dropped, "=5F" stays a literal
	/// underscore, and a word with invalid Base64 is left as typed.
	/// </summary>
	[Theory]
	[InlineData("=?utf-8?B?Q2Fmw6kgY3LDqG1l?=", "Café crème")]
	[InlineData("=?UTF-8?B?x?= =?Windows-1252?Q?L=E2=80=99=C3=A9t=C3=A9?=", "=?UTF-8?B?x L’été")]
	[InlineData("Re: =?utf-8?B?Q2Fmw6k=?= =?utf-8?B?IGNyw6htZQ==?=", "Re: Café crème")]
	[InlineData("=?UTF-8?B?Q2Fmw6k=?=", "Café")]
	[InlineData("=?utf-8?Q?Hello=5F?= =?utf-8?Q?world?=", "Hello_world")]
	[InlineData("=?utf-8?B?Caf*?=", "=?utf-8?B?Caf*?=")]
	public void TypedSubjectShowsDecoded(string subject, string expected)
	{
		using var window = new MainWindow();
		// Controls are looked up by the Name strings the designer assigns.
		window.Controls["subjectTextBox"].Text = subject;
		Assert.Equal(expected, window.Controls["decodedTextBox"].Text);
	}

	[Fact]
	public void EmptiedSubjectEmptiesDecoded()
	{
		using var window = new MainWindow();
		window.Controls["subjectTextBox"].Text = "=?utf-8?B?Q2Fmw6kgY3LDqG1l?=";
		// Clearing the input must not leave the earlier decoding behind.
		window.Controls["subjectTextBox"].Text = "";
		Assert.Equal("", window.Controls["decodedTextBox"].Text);
	}
}
