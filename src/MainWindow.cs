/*
 * Decodes email subject text typed into one text box, where encoded words such as
 * "=?utf-8?B?...?=" appear, and shows the result in a second box on every edit. The text-change
 * handler copies the input, hands it by reference to DecodeSubject and writes back whatever
 * returns. DecodeSubject picks one of three branches from the markers present. Base64 words are
 * decoded match by match, while the two quoted-printable cases run fixed tables of literal
 * replacements whose order decides the output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FenveNex;

public partial class MainWindow : Form
{
	public MainWindow()
	{
		// InitializeComponent creates the controls that the handler below reads and writes, so it
		// has to run before any edit reaches subjectTextBox_TextChanged.
		InitializeComponent();
	}

	/// <summary>
	/// Runs on each change of the input box, so decoding repeats per keystroke; only decodedTextBox
	/// is written, and the input box is never altered.
	/// </summary>
	private void subjectTextBox_TextChanged(object sender, EventArgs e)
	{
		string subjectValue = subjectTextBox.Text;
		// The string goes by ref because DecodeSubject reassigns it step by step; after a
		// swallowed failure it holds the last completed step.
		DecodeSubject(ref subjectValue);
		decodedTextBox.Text = subjectValue;
	}

	/// <summary>
	/// At most one branch runs: a subject with no recognised marker, or an empty one, comes back
	/// unchanged.
	/// </summary>
	private void DecodeSubject(ref string subjectValue)
	{
		// The empty catch below swallows any exception. Each step assigns only once it finishes,
		// so a throw partway through leaves the subject as of the previous step.
		try
		{
			// The marker test ignores case, but a subject with a Windows-1252 marker too skips this
			// Base64 branch and falls to the next one.
			if (subjectValue.IndexOf("=?utf-8?B?", StringComparison.OrdinalIgnoreCase) >= 0
				&& subjectValue.IndexOf("=?Windows-1252?Q?", 0) < 0)
			{
				// Each encoded word is decoded on its own, together with the white space that
				// separates it from a next one; text outside the words stays as it is.
				subjectValue = Regex.Replace(subjectValue, @"=\?utf-8\?B\?[^?]*\?=(?:\s+(?==\?utf-8\?B\?))?", word =>
				{
					// TrimEnd drops the white space the pattern took before a following word, so
					// that space vanishes from the output and "?=" is again the last two
					// characters.
					string encoded = word.Value.TrimEnd();
					// The regex ignores case, but any casing of the marker has the same ten
					// characters, so a fixed-length cut works; for example "=?utf-8?B?SGk=?="
					// becomes "SGk=?=".
					encoded = encoded.Substring("=?utf-8?B?".Length);
					// Dropping the final "?=" leaves "SGk=" in that example, which decodes to the
					// bytes of "Hi".
					encoded = encoded.Substring(0, encoded.Length - 2);
					// The text between the marker and "?=" must be Base64: any character outside the Base64
					// alphabet makes this throw, leaving the subject as it was.
					byte[] bytes = Convert.FromBase64String(encoded);
					// Byte sequences that are not valid UTF-8 come out as replacement characters
					// rather than throwing.
					return Encoding.UTF8.GetString(bytes);
				}, RegexOptions.IgnoreCase);
			}
			else if (subjectValue.IndexOf("=?UTF-8?B?", 0) >= 0)
			{
				// Without the Windows-1252 marker this branch leaves the subject untouched.
				if (subjectValue.IndexOf("=?Windows-1252?Q?", 0) >= 0)
				{
					// Only the Windows-1252 marker is stripped here; the sequences below are
					// rewritten one literal at a time, each pass seeing the output of the ones
					// before it.
					subjectValue = subjectValue.Replace("=?Windows-1252?Q?", "");
					subjectValue = subjectValue.Replace("=E2=80=99", "’");
					subjectValue = subjectValue.Replace("=E2=80=98", "‘");
					subjectValue = subjectValue.Replace("=E2=80=A2", "•");
					subjectValue = subjectValue.Replace("=2D", "-");
					subjectValue = subjectValue.Replace("=C3=A9", "é");
					subjectValue = subjectValue.Replace("=C3=A8", "è");
					subjectValue = subjectValue.Replace("=C3=A0", "à");
					subjectValue = subjectValue.Replace("=E2=80=9D=", "”");
					subjectValue = subjectValue.Replace("=E2=80=9C", "“");
					subjectValue = subjectValue.Replace("=E2=80=A2=", "•");
					subjectValue = subjectValue.Replace("=E2=80=A6=", "…");
					subjectValue = subjectValue.Replace("=C2=BB=", "»");
					subjectValue = subjectValue.Replace("?=", "");
					subjectValue = subjectValue.Replace("=20=", " ");
					subjectValue = subjectValue.Replace("2020=", "");
					subjectValue = subjectValue.Replace("=C3=B4=", "ô");
					subjectValue = subjectValue.Replace("=C3=AA=", "ê");
					subjectValue = subjectValue.Replace("=2E=", ".");
					subjectValue = subjectValue.Replace("=C3=80=", "à");
					subjectValue = subjectValue.Replace("=C3=B9=", "ù");
					subjectValue = subjectValue.Replace("=C2=A0=", " ");
					subjectValue = subjectValue.Replace("=C3=97=", "×");
					subjectValue = subjectValue.Replace("=E2=80=93=", "–");
					subjectValue = subjectValue.Replace("=C2=AE=", "®");
					subjectValue = subjectValue.Replace("=C2=B2=", "²");
					subjectValue = subjectValue.Replace("=CE=BC=", "μ");
					subjectValue = subjectValue.Replace("=C3=82=", "Â");
					subjectValue = subjectValue.Replace("=C2=90=", "É");
					subjectValue = subjectValue.Replace("=C2=B0=", "°");
					// This sequence is removed rather than replaced by any character.
					subjectValue = subjectValue.Replace("=F0=DF=8E=", "");
					subjectValue = subjectValue.Replace("=C2=93=", "“");
					subjectValue = subjectValue.Replace("=C2=99=", "™");
					subjectValue = subjectValue.Replace("=C2=BA=", "ô");
					subjectValue = subjectValue.Replace("=CA=BB=", "˙");
					subjectValue = subjectValue.Replace("=CA=BC=", "˜");
					subjectValue = subjectValue.Replace("=C2=98=", "˜");
					subjectValue = subjectValue.Replace("=C2=8D=", "\\");
				}
			}
			else if (subjectValue.IndexOf("=?utf-8?Q?", 0) >= 0)
			{
				// These patterns lack the leading '=', so they match anywhere, including in plain
				// text. The "=?utf-8?Q?" markers and "?=" delimiters go first, with the white space
				// between two encoded words.
				subjectValue = Regex.Replace(subjectValue, @"=\?utf-8\?Q\?|\?=(?:\s+(?==\?utf-8\?Q\?))?", "");
				// "=2D" keeps its leading '=', so it replaces one encoded byte, unlike most
				// patterns that follow.
				subjectValue = subjectValue.Replace("=2D", "-");
				subjectValue = subjectValue.Replace("C3=A9", "é");
				subjectValue = subjectValue.Replace("C3=A8", "è");
				// The form with a trailing '=' must run before the plain "C3=A0" below: on
				// "C3=A0=" the longer pattern gives "à", while the shorter one first would leave
				// "à=".
				subjectValue = subjectValue.Replace("C3=A0=", "à");
				// This exact text is removed wherever it occurs.
				subjectValue = subjectValue.Replace("5BCas_Inconnu%5D", "");
				subjectValue = subjectValue.Replace("C3=A0", "à");
				subjectValue = subjectValue.Replace("C3=A2", "â");
				subjectValue = subjectValue.Replace("C3=88", "È");
				subjectValue = subjectValue.Replace("C3=AA", "ê");
				subjectValue = subjectValue.Replace("C3=80=", "à");
				subjectValue = subjectValue.Replace("C3=B9=", "ù");
				subjectValue = subjectValue.Replace("C2=A0=", " ");
				subjectValue = subjectValue.Replace("C3=97=", "×");
				subjectValue = subjectValue.Replace("E2=80=9D", "”");
				subjectValue = subjectValue.Replace("E2=80=A2=", "•");
				subjectValue = subjectValue.Replace("E2=80=94=", "–");
				subjectValue = subjectValue.Replace("E2=80=93", "–");
				subjectValue = subjectValue.Replace("C2=AE=", "®");
				subjectValue = subjectValue.Replace("C2=B2=", "²");
				subjectValue = subjectValue.Replace("CE=BC=", "μ");
				subjectValue = subjectValue.Replace("C3=82=", "Â");
				subjectValue = subjectValue.Replace("C2=90", "É");
				subjectValue = subjectValue.Replace("D0=9F=", "П");
				subjectValue = subjectValue.Replace("C2=B0=", "°");
				subjectValue = subjectValue.Replace("F0=DF=8E=", "");
				subjectValue = subjectValue.Replace("C2=BA=", "ô");
				subjectValue = subjectValue.Replace("C2=93=", "“");
				subjectValue = subjectValue.Replace("CA=BB=", "˙");
				subjectValue = subjectValue.Replace("CA=BC=", "˜");
				subjectValue = subjectValue.Replace("C2=98=", "˜");
				subjectValue = subjectValue.Replace("C2=8D=", "\\");
				subjectValue = subjectValue.Replace("C3=B4", "ô");
				subjectValue = subjectValue.Replace("C3=87", "Ç");
				subjectValue = subjectValue.Replace("C5=93", "œ");
				subjectValue = subjectValue.Replace("C3=AE", "î");
				subjectValue = subjectValue.Replace("C3=89", "É");
				subjectValue = subjectValue.Replace("C3=80", "À");
				subjectValue = subjectValue.Replace("C2=AB", "«");
				subjectValue = subjectValue.Replace("C2=BB", "»");
				subjectValue = subjectValue.Replace("C2=B4", "’");
				subjectValue = subjectValue.Replace("C3=86", "Æ");
				subjectValue = subjectValue.Replace("C3=A4", "ä");
				subjectValue = subjectValue.Replace("C3=A7", "ç");
				subjectValue = subjectValue.Replace("C3=B3", "ó");
				subjectValue = subjectValue.Replace("C3=BD", "ý");
				subjectValue = subjectValue.Replace("C3=8F", "Ï");
				subjectValue = subjectValue.Replace("C3=84", "Ä");
				subjectValue = subjectValue.Replace("C3=A1", "á");
				subjectValue = subjectValue.Replace("E2=80=A6", "...");
				subjectValue = subjectValue.Replace("=5C", "\\");
				// Unlike the patterns around it, "2E" has no '=' at all, so any "2E" still in the
				// text at this point, encoded or plain, becomes a dot.
				subjectValue = subjectValue.Replace("2E", ".");
				subjectValue = subjectValue.Replace("C3=8B", "Ë");
				subjectValue = subjectValue.Replace("C3=BA", "ú");
				subjectValue = subjectValue.Replace("C3=9B", "Û");
				subjectValue = subjectValue.Replace("C2=96", "–");
				subjectValue = subjectValue.Replace("C3=8E", "Î");
				subjectValue = subjectValue.Replace("C5=92", "Œ");
				subjectValue = subjectValue.Replace("C3=8A", "Ê");
				subjectValue = subjectValue.Replace("C3=94", "Ô");
				subjectValue = subjectValue.Replace("C3=B2", "ò");
				subjectValue = subjectValue.Replace("C3=B6", "ö");
				subjectValue = subjectValue.Replace("C3=B5", "õ");
				subjectValue = subjectValue.Replace("C3=BB", "û");
				subjectValue = subjectValue.Replace("C3=B1", "ñ");
				subjectValue = subjectValue.Replace("C3=BC", "ü");
				subjectValue = subjectValue.Replace("C3=98", "Ø");
				subjectValue = subjectValue.Replace("C3=96", "Ö");
				subjectValue = subjectValue.Replace("C3=9C", "Ü");
				subjectValue = subjectValue.Replace("C3=9F", "ß");
				// Like "=2D" and "=5C", this pattern keeps its leading '=' and so replaces a
				// single encoded byte.
				subjectValue = subjectValue.Replace("=5F", "_");
				subjectValue = subjectValue.Replace("C2=85", "…");
				subjectValue = subjectValue.Replace("C2=99", "™");
				subjectValue = subjectValue.Replace("C3=B8", "ø");
				subjectValue = subjectValue.Replace("C5=B8", "Ÿ");
				subjectValue = subjectValue.Replace("C3=85=", "Å");
				subjectValue = subjectValue.Replace("E2=80=9C", "“");
				subjectValue = subjectValue.Replace("E2=80=94", "—");
				subjectValue = subjectValue.Replace("E2=80=99", "’");
				subjectValue = subjectValue.Replace("C3=81", "Á");
				subjectValue = subjectValue.Replace("=0=A0", "");
				// Running this near the end means the '=' it produces can be matched only by the
				// three replacements after it.
				subjectValue = subjectValue.Replace("=3D", "=");
				subjectValue = subjectValue.Replace("E2=80=A2", "•");
				subjectValue = subjectValue.Replace("C3=83", "Ã");
				subjectValue = subjectValue.Replace("C2=98", "˜");
			}
		}
		catch
		{
		}
	}
}
