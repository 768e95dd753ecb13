// Replacement of the Arabic text fixer plug-in: shapes Arabic letters into their presentation forms
// and lays each line out in visual order for a left-to-right display.
using System;
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public class ArabicFixer
	{
		// How a letter connects: None never joins, Right joins only to the letter before it, Dual joins on both sides.
		private enum Join { None, Right, Dual }

		// Base letter -> (isolated presentation form, joining type). The other forms follow the isolated one
		// consecutively in the order isolated, final, initial, medial, so only the first one is stored.
		private static readonly Dictionary<char, (char Iso, Join Type)> Letters = new Dictionary<char, (char Iso, Join Type)>
		{
			['\u0621'] = ('\uFE80', Join.None),  // hamza
			['\u0622'] = ('\uFE81', Join.Right), // alef with madda
			['\u0623'] = ('\uFE83', Join.Right), // alef with hamza above
			['\u0624'] = ('\uFE85', Join.Right), // waw with hamza
			['\u0625'] = ('\uFE87', Join.Right), // alef with hamza below
			['\u0626'] = ('\uFE89', Join.Dual),  // yeh with hamza
			['\u0627'] = ('\uFE8D', Join.Right), // alef
			['\u0628'] = ('\uFE8F', Join.Dual),  // beh
			['\u0629'] = ('\uFE93', Join.Right), // teh marbuta
			['\u062A'] = ('\uFE95', Join.Dual),  // teh
			['\u062B'] = ('\uFE99', Join.Dual),  // theh
			['\u062C'] = ('\uFE9D', Join.Dual),  // jeem
			['\u062D'] = ('\uFEA1', Join.Dual),  // hah
			['\u062E'] = ('\uFEA5', Join.Dual),  // khah
			['\u062F'] = ('\uFEA9', Join.Right), // dal
			['\u0630'] = ('\uFEAB', Join.Right), // thal
			['\u0631'] = ('\uFEAD', Join.Right), // reh
			['\u0632'] = ('\uFEAF', Join.Right), // zain
			['\u0633'] = ('\uFEB1', Join.Dual),  // seen
			['\u0634'] = ('\uFEB5', Join.Dual),  // sheen
			['\u0635'] = ('\uFEB9', Join.Dual),  // sad
			['\u0636'] = ('\uFEBD', Join.Dual),  // dad
			['\u0637'] = ('\uFEC1', Join.Dual),  // tah
			['\u0638'] = ('\uFEC5', Join.Dual),  // zah
			['\u0639'] = ('\uFEC9', Join.Dual),  // ain
			['\u063A'] = ('\uFECD', Join.Dual),  // ghain
			['\u0641'] = ('\uFED1', Join.Dual),  // feh
			['\u0642'] = ('\uFED5', Join.Dual),  // qaf
			['\u0643'] = ('\uFED9', Join.Dual),  // kaf
			['\u0644'] = ('\uFEDD', Join.Dual),  // lam
			['\u0645'] = ('\uFEE1', Join.Dual),  // meem
			['\u0646'] = ('\uFEE5', Join.Dual),  // noon
			['\u0647'] = ('\uFEE9', Join.Dual),  // heh
			['\u0648'] = ('\uFEED', Join.Right), // waw
			['\u0649'] = ('\uFEEF', Join.Right), // alef maksura
			['\u064A'] = ('\uFEF1', Join.Dual),  // yeh
			['\u067E'] = ('\uFB56', Join.Dual),  // peh (Persian, forms in Presentation Forms-A)
			['\u0686'] = ('\uFB7A', Join.Dual),  // tcheh
			['\u0698'] = ('\uFB8A', Join.Right), // jeh
			['\u06A9'] = ('\uFB8E', Join.Dual),  // keheh
			['\u06AF'] = ('\uFB92', Join.Dual),  // gaf
			['\u06CC'] = ('\uFBFC', Join.Dual),  // farsi yeh
		};

		// Alef form following a lam -> isolated lam-alef ligature (the final form is the next code point).
		private static readonly Dictionary<char, char> LamAlef = new Dictionary<char, char>
		{
			['\u0622'] = '\uFEF5', ['\u0623'] = '\uFEF7', ['\u0625'] = '\uFEF9', ['\u0627'] = '\uFEFB',
		};

		private const string Brackets = "()[]{}<>";

		// Shapes the Arabic in every line of text and puts each line containing Arabic into visual
		// (left-to-right display) order. Lines without Arabic letters are returned untouched, so digits
		// are only turned into Arabic-Indic digits in lines that contain Arabic.
		public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(text)) return text;
			string[] lines = text.Split('\n');
			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n];
				if (!HasArabicLetter(line)) continue;
				bool cr = line.EndsWith("\r", StringComparison.Ordinal); // keep a Windows line end where it was
				if (cr) line = line.Substring(0, line.Length - 1);
				lines[n] = Reorder(Shape(line, showTashkeel, useHinduNumbers)) + (cr ? "\r" : "");
			}
			return string.Join("\n", lines);
		}

		// Replaces each letter by its contextual form, in logical (reading) order.
		private static string Shape(string line, bool showTashkeel, bool hindu)
		{
			// Drop tashkeel and convert digits first, so joining is decided on the final sequence.
			var src = new StringBuilder(line.Length);
			foreach (char c in line)
			{
				if (!showTashkeel && IsTashkeel(c)) continue;
				src.Append(hindu && c >= '0' && c <= '9' ? (char)('\u0660' + (c - '0')) : c);
			}
			var sb = new StringBuilder(src.Length);
			for (int i = 0; i < src.Length; i++)
			{
				char c = src[i];
				if (!Letters.TryGetValue(c, out var info)) { sb.Append(c); continue; }
				int prev = Neighbour(src, i, -1), next = Neighbour(src, i, 1);
				bool joinPrev = info.Type != Join.None && prev >= 0 && JoinOf(src[prev]) == Join.Dual;
				if (c == '\u0644' && next >= 0 && LamAlef.TryGetValue(src[next], out char lig))
				{
					// Lam + alef: one ligature, isolated or final; marks on the lam follow it, the alef is consumed.
					sb.Append((char)(lig + (joinPrev ? 1 : 0)));
					sb.Append(src.ToString(i + 1, next - i - 1));
					i = next;
					continue;
				}
				bool joinNext = info.Type == Join.Dual && next >= 0 && JoinOf(src[next]) != Join.None;
				int form = joinPrev ? (joinNext ? 3 : 1) : (joinNext ? 2 : 0);
				sb.Append((char)(info.Iso + form));
			}
			return sb.ToString();
		}

		// Visual order for a left-to-right display. The line is cut into segments: an LTR run starts at a
		// Latin letter or a digit and takes in the next Latin letter/digit too when only neutral characters
		// (no Arabic, no brackets) lie between them; a gap containing whitespace is only taken in when the
		// run already holds a Latin letter, so English phrases stay together while separate numbers do not.
		// Every other character is its own segment together with the combining marks after it, brackets
		// being mirrored. The segments are then written in reverse order; LTR runs keep their inner order.
		private static string Reorder(string s)
		{
			var segments = new List<string>();
			int i = 0;
			while (i < s.Length)
			{
				int end = i + 1;
				if (IsLtr(s[i]))
				{
					bool latin = char.IsLetter(s[i]);
					while (true)
					{
						int k = end;
						while (k < s.Length && !IsLtr(s[k]) && !IsArabic(s[k]) && Brackets.IndexOf(s[k]) < 0) k++;
						if (k >= s.Length || !IsLtr(s[k]) || (!latin && HasSpace(s, end, k))) break;
						latin |= char.IsLetter(s[k]);
						end = k + 1;
					}
					segments.Add(s.Substring(i, end - i));
				}
				else
				{
					if (char.IsHighSurrogate(s[i]) && end < s.Length && char.IsLowSurrogate(s[end])) end++;
					while (end < s.Length && IsMark(s[end])) end++;
					int b = Brackets.IndexOf(s[i]);
					segments.Add((b >= 0 ? Brackets[b ^ 1].ToString() : s.Substring(i, 1)) + s.Substring(i + 1, end - i - 1));
				}
				i = end;
			}
			segments.Reverse();
			return string.Concat(segments);
		}

		// Index of the nearest character in the given direction that is not a combining mark, or -1.
		private static int Neighbour(StringBuilder s, int i, int step)
		{
			for (int k = i + step; k >= 0 && k < s.Length; k += step)
				if (!IsMark(s[k])) return k;
			return -1;
		}

		private static Join JoinOf(char c) =>
			Letters.TryGetValue(c, out var info) ? info.Type : c == '\u0640' ? Join.Dual : Join.None; // tatweel joins both sides

		private static bool IsTashkeel(char c) => (c >= '\u064B' && c <= '\u0652') || c == '\u0670';

		// Combining marks: transparent for joining and kept after their base letter.
		private static bool IsMark(char c) => (c >= '\u064B' && c <= '\u065F') || c == '\u0670' || char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.NonSpacingMark;

		private static bool IsArabic(char c) =>
			(c >= '\u0600' && c <= '\u06FF') || (c >= '\u0750' && c <= '\u077F') || (c >= '\u08A0' && c <= '\u08FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');

		private static bool IsLtr(char c) => char.IsDigit(c) || (char.IsLetter(c) && !IsArabic(c));

		private static bool HasArabicLetter(string s)
		{
			foreach (char c in s)
				if (char.IsLetter(c) && IsArabic(c)) return true;
			return false;
		}

		private static bool HasSpace(string s, int from, int to)
		{
			for (int k = from; k < to; k++)
				if (char.IsWhiteSpace(s[k])) return true;
			return false;
		}
	}
}
