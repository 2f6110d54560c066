using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

namespace AutoMate
{
	/// <summary>
	/// This class simplifies checking words against a hash table.
	/// </summary>
	public class Corpus
	{
        #region Member Variables

		// pattern for breaking up lines into tokens
		public const string TokenPattern = "([a-zA-Z][\\w0-9]{3,20})[\\s\\n\\.,]";

		// hold word tokens
		private SortedDictionary<string, int> _tokens = new SortedDictionary<string, int>();

        #endregion

        #region Accessors & Mutators	
		/// <summary>
		/// Counts are case-sensitive, so "Free" and "free" are separate keys.
		/// </summary>
		public SortedDictionary<string, int> Tokens
		{
			get {return _tokens;}
		}

        #endregion

        #region Construction / Destruction

		// default ctor
		public Corpus() 
		{}

		public Corpus(TextReader reader)
		{
			LoadFromReader(reader);
		}

		public Corpus(string filepath)
		{
			LoadFromFile(filepath);
		}
     
		public void LoadFromFile(string filepath)
		{
			using (StreamReader reader = new StreamReader(filepath))
				LoadFromReader(reader);
		}
		#endregion

        #region LoadFromReader
		// load file one line at a time
		public void LoadFromReader(TextReader reader)
		{
			Regex r = new Regex(TokenPattern, RegexOptions.Compiled);

			string	line;


			// A token is a letter plus 3 to 20 word characters, and it must be followed by a
			// space, period or comma. ReadLine strips the line break, so "Hello world" yields only
			// Hello, while "Hello world." yields both words. For a word longer than 21 characters,
			// only its last 21 are counted.
			while ((line = reader.ReadLine()) != null)
			{
				// read tokens from line
				for (Match m = r.Match(line); m.Success; m = m.NextMatch())
				{
					// get next token
					string word = m.Groups[1].Value;
					// add to token list
					AddToken(word);
				}
			}
		}

		#endregion

		#region LoadFromText

		/// <summary>
		/// Also adds every token to Tokens. The result holds only tokens first seen in this call,
		/// each with count 1 however often it repeats.
		/// </summary>
		public SortedDictionary<string, int> LoadFromText(string text)
		{
			SortedDictionary<string, int> newTokens = new SortedDictionary<string, int>();

			TextReader reader = new StringReader(text);
			Regex r = new Regex(TokenPattern, RegexOptions.Compiled);
			string	line;
			while ((line = reader.ReadLine()) != null)
			{
				// read tokens from line
				for (Match m = r.Match(line); m.Success; m = m.NextMatch())
				{
					// get next token
					string word = m.Groups[1].Value;
					// add to token list
					if (AddToken(word))
						newTokens.Add(word, 1);
				}
			}

			return newTokens;
		}
		#endregion

		#region AddToken
		/// <summary>
		/// Returns true only when the token is new. Otherwise its count goes up by one.
		/// </summary>
		public bool AddToken(string rawPhrase)
		{
			bool newToken = false;

			if (!_tokens.ContainsKey(rawPhrase))
			{
				_tokens.Add(rawPhrase, 1);
				newToken = true;
			}
			else _tokens[rawPhrase]++;

			return newToken;
		}
		#endregion
	}

	class SpamToken
	{
		public int id { get; set; }
		public string Token { get; set; }
		public double Probability { get; set; }
	}


	class CorpusToken
	{
		public int id { get; set; }
		public string Token { get; set; }
		public int Occurrences { get; set; }
		public int TokenType { get; set; }
	}

	
}
