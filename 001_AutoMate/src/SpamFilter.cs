using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DataModel;

namespace AutoMate
{
    /// <summary>
    /// The junk mail filter: a naive Bayes filter in the manner of Paul Graham's "A Plan for Spam".
    /// Training counts the words (Corpus tokens) of messages the user marks as good or as junk in
    /// JunkMail.db (CorpusTokens, MessageCounts) and works out each word's junk probability again
    /// (SpamTokens); testing combines the probabilities of a message's most telling words into its
    /// score, from 0 (good) to 1 (junk). The numbers come from the rules database's
    /// SpamFilterSettings row 1.
    /// </summary>
    public class SpamFilter
    {
        /// <summary>
        /// What Train is told a message is.
        /// </summary>
        public static class Category
        {
            public const int CATEGORY_HAM = 1;
            public const int CATEGORY_SPAM = 2;
        }

        // CorpusTokens.TokenType and MessageCounts.TokenType
        private const int TOKEN_GOOD = 0;
        private const int TOKEN_JUNK = 1;

        private AddinModule _addin;
        private SpamFilterSetting _settings;
        private Dictionary<string, double> _probabilities = new Dictionary<string, double>();

        public SpamFilter()
        {
            _addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
        }

        private string junkMailCS
        {
            get { return "data source=" + Path.Combine(_addin.InstallDir, "JunkMail.db"); }
        }

        /// <summary>
        /// Loads the settings and the trained word probabilities.
        /// </summary>
        public void FromDB()
        {
            loadSettings();
            _probabilities.Clear();
            using (SQLiteConnection connection = new SQLiteConnection(junkMailCS))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand("SELECT Token, Probability FROM SpamTokens", connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SpamToken token = new SpamToken { Token = reader.GetString(0), Probability = reader.GetDouble(1) };
                        _probabilities[token.Token] = token.Probability;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a message's words to the good (CATEGORY_HAM) or junk (CATEGORY_SPAM) counts and works
        /// out the word probabilities again.
        /// </summary>
        public void Train(string text, int category)
        {
            if (text == null)
                return;
            int tokentype = category == Category.CATEGORY_SPAM ? TOKEN_JUNK : TOKEN_GOOD;
            Corpus corpus = new Corpus();
            corpus.LoadFromText(text);

            if (_settings == null)
                loadSettings();

            using (SQLiteConnection connection = new SQLiteConnection(junkMailCS))
            {
                connection.Open();
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    using (SQLiteCommand insert = new SQLiteCommand("INSERT OR IGNORE INTO CorpusTokens (Token, Occurrences, TokenType) VALUES (@token, 0, @type)", connection, transaction))
                    using (SQLiteCommand update = new SQLiteCommand("UPDATE CorpusTokens SET Occurrences = Occurrences + @count WHERE Token = @token AND TokenType = @type", connection, transaction))
                    {
                        foreach (KeyValuePair<string, int> token in corpus.Tokens)
                        {
                            insert.Parameters.Clear();
                            insert.Parameters.AddWithValue("@token", token.Key);
                            insert.Parameters.AddWithValue("@type", tokentype);
                            insert.ExecuteNonQuery();

                            update.Parameters.Clear();
                            update.Parameters.AddWithValue("@count", token.Value);
                            update.Parameters.AddWithValue("@token", token.Key);
                            update.Parameters.AddWithValue("@type", tokentype);
                            update.ExecuteNonQuery();
                        }
                    }
                    using (SQLiteCommand count = new SQLiteCommand("UPDATE MessageCounts SET Messages = Messages + 1 WHERE TokenType = @type", connection, transaction))
                    {
                        count.Parameters.AddWithValue("@type", tokentype);
                        count.ExecuteNonQuery();
                    }

                    if (_settings != null)
                        calculateProbabilities(connection, transaction);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The junk score of a text: the combined probability of its InterestingWordCount known
        /// words that are furthest from 0.5. 0 when fewer than MinTokenCount (or no) known words are
        /// in it.
        /// </summary>
        public double Test(string text)
        {
            if (text == null || _settings == null)
                return 0;
            Corpus corpus = new Corpus();
            corpus.LoadFromText(text);

            List<double> interesting = corpus.Tokens.Keys
                .Where(t => _probabilities.ContainsKey(t))
                .Select(t => _probabilities[t])
                .OrderByDescending(p => Math.Abs(p - 0.5))
                .Take(_settings.InterestingWordCount)
                .ToList();
            if (interesting.Count == 0 || interesting.Count < _settings.MinTokenCount)
                return 0;

            double junk = 1;
            double good = 1;
            foreach (double p in interesting)
            {
                junk *= p;
                good *= 1 - p;
            }
            return junk / (junk + good);
        }

        private void loadSettings()
        {
            using (Entities context = Entities.Create(_addin.CS))
            {
                _settings = context.SpamFilterSettings.SingleOrDefault(s => s.ID == 1);
            }
        }

        /// <summary>
        /// Works out every word's probability from the counts and writes SpamTokens anew. Good
        /// counts weigh GoodTokenWeight times; words seen fewer than MinCountForInclusion (weighted)
        /// times are left out. A word seen in junk only scores LikelySpamScore, or CertainSpamScore
        /// once seen more than CertainSpamCount times; any other word scores its share of junk,
        /// each count relative to the number of messages of its kind, kept within MinScore and
        /// MaxScore.
        /// </summary>
        private void calculateProbabilities(SQLiteConnection connection, SQLiteTransaction transaction)
        {
            double goodmessages = 0;
            double junkmessages = 0;
            using (SQLiteCommand command = new SQLiteCommand("SELECT TokenType, Messages FROM MessageCounts", connection, transaction))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (reader.GetInt32(0) == TOKEN_GOOD)
                        goodmessages = reader.GetInt64(1);
                    else if (reader.GetInt32(0) == TOKEN_JUNK)
                        junkmessages = reader.GetInt64(1);
                }
            }
            goodmessages = Math.Max(1, goodmessages);
            junkmessages = Math.Max(1, junkmessages);

            Dictionary<string, CorpusToken> good = new Dictionary<string, CorpusToken>();
            Dictionary<string, CorpusToken> junk = new Dictionary<string, CorpusToken>();
            using (SQLiteCommand command = new SQLiteCommand("SELECT id, Token, Occurrences, TokenType FROM CorpusTokens", connection, transaction))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    CorpusToken token = new CorpusToken { id = reader.GetInt32(0), Token = reader.GetString(1), Occurrences = reader.GetInt32(2), TokenType = reader.GetInt32(3) };
                    (token.TokenType == TOKEN_JUNK ? junk : good)[token.Token] = token;
                }
            }

            _probabilities.Clear();
            foreach (string token in good.Keys.Union(junk.Keys))
            {
                double g = good.ContainsKey(token) ? good[token].Occurrences * _settings.GoodTokenWeight : 0;
                double b = junk.ContainsKey(token) ? junk[token].Occurrences : 0;
                if (g + b < _settings.MinCountForInclusion)
                    continue;

                double probability;
                if (g == 0)
                {
                    probability = b > _settings.CertainSpamCount ? _settings.CertainSpamScore : _settings.LikelySpamScore;
                }
                else
                {
                    double goodfactor = Math.Min(1, g / goodmessages);
                    double junkfactor = Math.Min(1, b / junkmessages);
                    probability = Math.Max(_settings.MinScore, Math.Min(_settings.MaxScore, junkfactor / (goodfactor + junkfactor)));
                }
                _probabilities[token] = probability;
            }

            using (SQLiteCommand clear = new SQLiteCommand("DELETE FROM SpamTokens", connection, transaction))
            {
                clear.ExecuteNonQuery();
            }
            using (SQLiteCommand insert = new SQLiteCommand("INSERT INTO SpamTokens (Token, Probability) VALUES (@token, @probability)", connection, transaction))
            {
                foreach (KeyValuePair<string, double> token in _probabilities)
                {
                    insert.Parameters.Clear();
                    insert.Parameters.AddWithValue("@token", token.Key);
                    insert.Parameters.AddWithValue("@probability", token.Value);
                    insert.ExecuteNonQuery();
                }
            }
        }
    }
}
