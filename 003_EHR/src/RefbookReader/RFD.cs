/*
 * Reads a semicolon-delimited reference-book file whose first line names the columns. Each later
 * line becomes a Map whose children pair each column name with that line's field. The header is
 * split plainly on ';', while data lines go through the SplitQuoted extension, which keeps
 * separators found inside double quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using CsvUtilities;

namespace RefbookReader
{
	public class DelimitedFileReader : IDisposable
	{
		readonly TextReader reader;
		/// <summary>
		/// Maps column index to header name. The constructor fills it once and Dispose clears it.
		/// </summary>
		Dictionary<int, string> Structure;

		public DelimitedFileReader(TextReader reader)
		{
			this.reader = reader;
			// The reader must hold at least a header line: ReadLine returns null on empty input,
			// and Split would then throw.
			string[] csvArr = reader.ReadLine().Split(';');
			int index = csvArr.Length - 1;
			string str = csvArr[index];
			str = str.Replace(Environment.NewLine, string.Empty);
			csvArr[index] = str;
			Structure = PopulateHeaders(csvArr);
		}

		private Dictionary<int, string> PopulateHeaders(string[] csvArr)
		{
			Dictionary<int, string> structure = new Dictionary<int, string>(csvArr.Length);
			for (int i = 0; i < csvArr.Length; i++)
			{
				structure.Add(i, csvArr[i]);
			}
			return structure;
		}

		public void Dispose()
		{
			reader?.Dispose();
			Structure = null;
		}

		/// <summary>
		/// Метод работы с CVC-файлом справочника.
		/// </summary>
		public ws.rosminzdrav.nsi.Map[] ReadRecords()
		{
			List<ws.rosminzdrav.nsi.Map> maps = new List<ws.rosminzdrav.nsi.Map>();
			string s;
			while ((s = reader.ReadLine()) != null)
			{
				// A row with more fields than the header makes Structure[i] throw
				// KeyNotFoundException. A row with fewer fields just yields fewer children.
				string[] elements = s.SplitQuoted(';');
				var child = new ws.rosminzdrav.nsi.Map[elements.Length];
				for (int i = 0; i < elements.Length; i++)
				{
					child[i] = new ws.rosminzdrav.nsi.Map() { key = Structure[i], value = elements[i] };
				}
				maps.Add(new ws.rosminzdrav.nsi.Map { children = child.ToArray() });
			}
			return maps.ToArray();
		}
	}
}

namespace CsvUtilities
{
	// с учетом кавычек при обработке данных через символ ;
	public static class CsvSplitter
	{
		/// <summary>
		/// Quote characters toggle the quoted state and are never copied out. Example: "a;b";;c
		/// gives ["a;b", "", "c"]. A separator met while the current element is still empty always
		/// emits an empty field, even inside quotes. The final element is always added, so "a;"
		/// gives ["a", ""].
		/// </summary>
		public static string[] SplitQuoted(this string s, char split)
		{
			List<string> output = new List<string>();

			bool doubleQuoted = false;
			System.Text.StringBuilder elementCreation = new System.Text.StringBuilder();

			foreach (char ch in s)
			{
				if (ch == split)
				{
					if (elementCreation.Length == 0)
					{
						output.Add(string.Empty);
						elementCreation.Clear();

					}
					else if (doubleQuoted)
						elementCreation.Append(ch);
					else
					{
						string element = elementCreation.ToString();
						output.Add(element);
						elementCreation.Clear();
					}

				}
				else if (ch == '"')
					doubleQuoted = !doubleQuoted;
				else
					elementCreation.Append(ch);
			}

			output.Add(elementCreation.ToString());

			return output.ToArray();
		}
	}
}
