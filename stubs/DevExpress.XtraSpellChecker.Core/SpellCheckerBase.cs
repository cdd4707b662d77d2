// Stand-in for the word checker of the spell-checker core library: words are checked against the
// word list words.txt (embedded in this assembly), the words added to the custom dictionary and the
// words ignored everywhere; suggestions are the listed words within two edits (insert, delete,
// replace or swap two neighbouring letters) of the misspelt one. A word written twice in a row is
// reported as a repeated word. Words holding a digit are not checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DevExpress.XtraSpellChecker {
	public enum SpellCheckMode { OnDemand, AsYouType }
	public enum UnderlineStyle { WavyLine }
	/// <summary>A misspelt or repeated word: the text from Start up to (not including) Finish.</summary>
	public class SpellingError {
		public SpellingError(int start, int finish, string word, bool repeated) {
			Start = start;
			Finish = finish;
			Word = word;
			Repeated = repeated;
		}
		public int Start { get; private set; }
		public int Finish { get; private set; }
		public string Word { get; private set; }
		public bool Repeated { get; private set; }
	}
	public class SpellCheckerBase {
		static List<string> words;
		HashSet<string> dictionary;
		HashSet<string> customDictionary = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		HashSet<string> ignoredWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public SpellCheckerBase() {
			dictionary = new HashSet<string>(Words, StringComparer.OrdinalIgnoreCase);
		}
		static List<string> Words {
			get {
				if(words == null) {
					List<string> list = new List<string>();
					using(Stream stream = typeof(SpellCheckerBase).Assembly.GetManifestResourceStream("DevExpress.XtraSpellChecker.words.txt"))
					using(StreamReader reader = new StreamReader(stream, Encoding.UTF8)) {
						string line;
						while((line = reader.ReadLine()) != null)
							if(line.Trim().Length > 0)
								list.Add(line.Trim());
					}
					words = list;
				}
				return words;
			}
		}
		/// <summary>Words added by the user.</summary>
		public HashSet<string> CustomDictionary { get { return customDictionary; } }
		public HashSet<string> IgnoredWords { get { return ignoredWords; } }
		public virtual bool IsCorrect(string word) {
			foreach(char c in word)
				if(char.IsDigit(c))
					return true;
			return dictionary.Contains(word) || ignoredWords.Contains(word) || customDictionary.Contains(word);
		}
		public void AddToDictionary(string word) {
			customDictionary.Add(word);
		}
		public List<SpellingError> CheckText(string text) {
			List<SpellingError> errors = new List<SpellingError>();
			string previous = null;
			int i = 0;
			while(i < text.Length) {
				if(!char.IsLetterOrDigit(text[i])) {
					if(!char.IsWhiteSpace(text[i]))
						previous = null;
					i++;
					continue;
				}
				int start = i;
				while(i < text.Length && (char.IsLetterOrDigit(text[i])
					|| (text[i] == '\'' && i + 1 < text.Length && char.IsLetter(text[i + 1]))))
					i++;
				string word = text.Substring(start, i - start);
				if(previous != null && string.Equals(previous, word, StringComparison.OrdinalIgnoreCase))
					errors.Add(new SpellingError(start, i, word, true));
				else if(!IsCorrect(word))
					errors.Add(new SpellingError(start, i, word, false));
				previous = word;
			}
			return errors;
		}
		/// <summary>
		/// Listed words closest to the given one, nearest first, at most count of them, written with a
		/// capital first letter when the word has one.
		/// </summary>
		public List<string> GetSuggestions(string word, int count) {
			List<KeyValuePair<int, string>> found = new List<KeyValuePair<int, string>>();
			string lower = word.ToLowerInvariant();
			foreach(string candidate in Words) {
				int distance = EditDistance(lower, candidate.ToLowerInvariant());
				if(distance > 0 && distance <= 2)
					found.Add(new KeyValuePair<int, string>(distance, candidate));
			}
			found.Sort((a, b) => a.Key != b.Key ? a.Key.CompareTo(b.Key) : string.CompareOrdinal(a.Value, b.Value));
			List<string> result = new List<string>();
			for(int i = 0; i < found.Count && result.Count < count; i++) {
				string suggestion = found[i].Value;
				if(char.IsUpper(word[0]))
					suggestion = char.ToUpperInvariant(suggestion[0]) + suggestion.Substring(1);
				if(!result.Contains(suggestion))
					result.Add(suggestion);
			}
			return result;
		}
		static int EditDistance(string a, string b) {
			if(Math.Abs(a.Length - b.Length) > 2)
				return int.MaxValue;
			int[,] d = new int[a.Length + 1, b.Length + 1];
			for(int i = 0; i <= a.Length; i++)
				d[i, 0] = i;
			for(int j = 0; j <= b.Length; j++)
				d[0, j] = j;
			for(int i = 1; i <= a.Length; i++)
				for(int j = 1; j <= b.Length; j++) {
					int cost = a[i - 1] == b[j - 1] ? 0 : 1;
					d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
					if(i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
						d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + 1);
				}
			return d[a.Length, b.Length];
		}
	}
}
