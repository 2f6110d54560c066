-- The junk filter's training data (JunkMail.db), in the shape of Corpus.cs's CorpusToken and
-- SpamToken. The build runs it through sqlite3 to make the JunkMail.db that InitializeDatabase
-- copies and the options dialog restores; its settings are in the rules database
-- (SpamFilterSettings).

-- How often a token was seen in trained messages: TokenType 0 in good mail, 1 in junk mail.
CREATE TABLE IF NOT EXISTS CorpusTokens (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Token TEXT NOT NULL,
    Occurrences INTEGER NOT NULL DEFAULT 0,
    TokenType INTEGER NOT NULL,
    UNIQUE (Token, TokenType)
);

-- The junk probability computed for a token from the counts.
CREATE TABLE IF NOT EXISTS SpamTokens (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Token TEXT NOT NULL UNIQUE,
    Probability REAL NOT NULL
);

-- How many messages were trained as good (TokenType 0) and as junk (1).
CREATE TABLE IF NOT EXISTS MessageCounts (
    TokenType INTEGER PRIMARY KEY,
    Messages INTEGER NOT NULL DEFAULT 0
);

INSERT OR IGNORE INTO MessageCounts (TokenType, Messages) VALUES (0, 0), (1, 0);
