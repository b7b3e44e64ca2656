-- Stand-in for the Skype client's main.db (Skype is not on this machine): only the tables and
-- columns the program reads or writes, and a small sample history of the owner 'sample.owner'.
-- Timestamps are Unix seconds, relative to the moment this script runs.
CREATE TABLE Contacts (id INTEGER PRIMARY KEY, skypename TEXT, fullname TEXT, is_permanent INTEGER);
CREATE TABLE Conversations (id INTEGER PRIMARY KEY, identity TEXT, type INTEGER, displayname TEXT,
    last_activity_timestamp INTEGER, history_horizon INTEGER, inbox_timestamp INTEGER, inbox_message_id INTEGER,
    last_message_id INTEGER, creation_timestamp INTEGER, extprop_form_visible INTEGER);
CREATE TABLE Participants (id INTEGER PRIMARY KEY, convo_id INTEGER, identity TEXT);
CREATE TABLE Messages (id INTEGER PRIMARY KEY, convo_id INTEGER, author TEXT, from_dispname TEXT, timestamp INTEGER, body_xml TEXT);
CREATE TABLE Chats (id INTEGER PRIMARY KEY, conv_dbid INTEGER, timestamp INTEGER, friendlyname TEXT, lifesigns INTEGER, state_data BLOB);
CREATE TABLE Calls (id INTEGER PRIMARY KEY, begin_timestamp INTEGER);
CREATE TABLE CallMembers (id INTEGER PRIMARY KEY, call_db_id INTEGER, identity TEXT);

CREATE TEMP TABLE Now AS SELECT CAST(strftime('%s', 'now') AS INTEGER) AS t;

INSERT INTO Contacts VALUES
    (1, 'alice.smith', 'Alice Smith', 1),
    (2, 'bob.jones', 'Bob Jones', 1),
    (3, 'carol.white', 'Carol White', 1),
    (4, 'dave.stranger', 'Dave Stranger', 0);

-- Type 1 is a one-to-one conversation, type 2 a group.
INSERT INTO Conversations SELECT 1, 'alice.smith', 1, 'Alice Smith', t - 300, 0, t - 300, 6, 6, t - 864000, 1 FROM Now;
INSERT INTO Conversations SELECT 2, 'bob.jones', 1, 'Bob Jones', t - 1200, 0, t - 1200, 8, 8, t - 864000, 1 FROM Now;
INSERT INTO Conversations SELECT 3, 'carol.white', 1, 'Carol White', t - 432000, 0, t - 432000, 9, 9, t - 864000, 0 FROM Now;
INSERT INTO Conversations SELECT 4, 'dave.stranger', 1, 'Dave Stranger', t - 86400, 0, t - 86400, 10, 10, t - 864000, 0 FROM Now;
INSERT INTO Conversations SELECT 5, '#sample.owner/$weekend', 2, 'Weekend plans', t - 900, 0, t - 900, 12, 12, t - 864000, 1 FROM Now;

INSERT INTO Participants VALUES
    (1, 1, 'sample.owner'), (2, 1, 'alice.smith'),
    (3, 2, 'sample.owner'), (4, 2, 'bob.jones'),
    (5, 3, 'sample.owner'), (6, 3, 'carol.white'),
    (7, 4, 'sample.owner'), (8, 4, 'dave.stranger'),
    (9, 5, 'sample.owner'), (10, 5, 'alice.smith'), (11, 5, 'bob.jones');

INSERT INTO Messages SELECT 1, 1, 'alice.smith', 'Alice Smith', t - 259200, 'Hi! Are you coming on Friday?' FROM Now;
INSERT INTO Messages SELECT 2, 1, 'sample.owner', 'Sample Owner', t - 258000, 'Yes, see you there.' FROM Now;
INSERT INTO Messages SELECT 3, 1, 'alice.smith', 'Alice Smith', t - 86400, 'Thanks for yesterday.' FROM Now;
INSERT INTO Messages SELECT 4, 1, 'alice.smith', 'Alice Smith', t - 600, 'Can you send me the photos?' FROM Now;
INSERT INTO Messages SELECT 5, 1, 'sample.owner', 'Sample Owner', t - 420, 'Sure, in a minute.' FROM Now;
INSERT INTO Messages SELECT 6, 1, 'alice.smith', 'Alice Smith', t - 300, 'Got them, thanks!' FROM Now;
INSERT INTO Messages SELECT 7, 2, 'bob.jones', 'Bob Jones', t - 172800, 'The report is ready.' FROM Now;
INSERT INTO Messages SELECT 8, 2, 'sample.owner', 'Sample Owner', t - 1200, 'Great, I will read it today.' FROM Now;
INSERT INTO Messages SELECT 9, 3, 'carol.white', 'Carol White', t - 432000, 'Happy birthday!' FROM Now;
INSERT INTO Messages SELECT 10, 4, 'dave.stranger', 'Dave Stranger', t - 86400, 'Hello, do we know each other?' FROM Now;
INSERT INTO Messages SELECT 11, 5, 'alice.smith', 'Alice Smith', t - 172800, 'Who is in for a hike on Saturday?' FROM Now;
INSERT INTO Messages SELECT 12, 5, 'bob.jones', 'Bob Jones', t - 900, 'Me! Meeting at 9.' FROM Now;

INSERT INTO Chats SELECT 1, 1, t - 600, 'Alice Smith', 1, X'000000000000000500000000' FROM Now;
INSERT INTO Chats SELECT 2, 2, t - 172800, 'Bob Jones', 1, X'000000000000000500000000' FROM Now;
INSERT INTO Chats SELECT 3, 5, t - 900, 'Weekend plans', 1, X'000000000000000500000000' FROM Now;

INSERT INTO Calls SELECT 1, t - 1800 FROM Now;
INSERT INTO Calls SELECT 2, t - 259200 FROM Now;
INSERT INTO CallMembers VALUES (1, 1, 'alice.smith'), (2, 2, 'bob.jones');
