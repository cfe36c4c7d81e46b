-- Genre list: each genre's position and question count (764 questions in all).
CREATE TEMP TABLE G (Pos INTEGER, Genre TEXT, N INTEGER);
INSERT INTO G VALUES
(1, 'PhoneCall', 37),
(2, 'EmotionalExpressions', 37),
(3, 'Study', 37),
(4, 'Feelings', 37),
(5, 'Sentence', 37),
(6, 'Events', 37),
(7, 'Work', 37),
(8, 'MailSchedule', 37),
(9, 'Shopping', 36),
(10, 'Time', 36),
(11, 'OpinionJoke', 36),
(12, 'SelfIntroduction', 36),
(13, 'Confirmation', 36),
(14, 'Love', 36),
(15, 'Meals', 36),
(16, 'MovieTravel', 36),
(17, 'SingleWord', 36),
(18, 'Conversation', 36),
(19, 'Personality', 36),
(20, 'Greetings', 36),
(21, 'PhysicalCondition', 36);
-- One row per question of each genre, I from 1 to the genre's count.
CREATE TEMP TABLE Pool AS
WITH RECURSIVE n(I) AS (SELECT 1 UNION ALL SELECT I + 1 FROM n WHERE I < 37)
SELECT G.Pos, G.Genre, n.I FROM G JOIN n ON n.I <= G.N ORDER BY G.Pos, n.I;

-- The question text is a placeholder.
CREATE TABLE Questions (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO Questions (Genre, Question, Answer, Mistake1, Mistake2)
SELECT Genre, Genre || ' question ' || I, Genre || ' answer ' || I, Genre || ' mistake ' || I || 'a', Genre || ' mistake ' || I || 'b'
FROM Pool ORDER BY Pos, I;
CREATE TABLE TotalGenreQuestion (Genre TEXT PRIMARY KEY, Total INTEGER);
INSERT INTO TotalGenreQuestion SELECT Genre, N FROM G ORDER BY Pos;
CREATE TABLE "PhoneCall" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "PhoneCall" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'PhoneCall') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'PhoneCall' ORDER BY ID;
CREATE TABLE "EmotionalExpressions" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "EmotionalExpressions" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'EmotionalExpressions') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'EmotionalExpressions' ORDER BY ID;
CREATE TABLE "Study" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Study" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Study') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Study' ORDER BY ID;
CREATE TABLE "Feelings" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Feelings" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Feelings') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Feelings' ORDER BY ID;
CREATE TABLE "Sentence" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Sentence" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Sentence') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Sentence' ORDER BY ID;
CREATE TABLE "Events" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Events" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Events') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Events' ORDER BY ID;
CREATE TABLE "Work" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Work" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Work') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Work' ORDER BY ID;
CREATE TABLE "MailSchedule" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "MailSchedule" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'MailSchedule') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'MailSchedule' ORDER BY ID;
CREATE TABLE "Shopping" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Shopping" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Shopping') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Shopping' ORDER BY ID;
CREATE TABLE "Time" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Time" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Time') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Time' ORDER BY ID;
CREATE TABLE "OpinionJoke" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "OpinionJoke" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'OpinionJoke') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'OpinionJoke' ORDER BY ID;
CREATE TABLE "SelfIntroduction" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "SelfIntroduction" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'SelfIntroduction') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'SelfIntroduction' ORDER BY ID;
CREATE TABLE "Confirmation" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Confirmation" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Confirmation') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Confirmation' ORDER BY ID;
CREATE TABLE "Love" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Love" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Love') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Love' ORDER BY ID;
CREATE TABLE "Meals" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Meals" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Meals') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Meals' ORDER BY ID;
CREATE TABLE "MovieTravel" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "MovieTravel" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'MovieTravel') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'MovieTravel' ORDER BY ID;
CREATE TABLE "SingleWord" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "SingleWord" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'SingleWord') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'SingleWord' ORDER BY ID;
CREATE TABLE "Conversation" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Conversation" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Conversation') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Conversation' ORDER BY ID;
CREATE TABLE "Personality" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Personality" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Personality') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Personality' ORDER BY ID;
CREATE TABLE "Greetings" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "Greetings" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'Greetings') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'Greetings' ORDER BY ID;
CREATE TABLE "PhysicalCondition" (ID INTEGER PRIMARY KEY, Genre TEXT, Question TEXT, Answer TEXT, Mistake1 TEXT, Mistake2 TEXT);
INSERT INTO "PhysicalCondition" SELECT ID - (SELECT MIN(ID) FROM Questions WHERE Genre = 'PhysicalCondition') + 1, Genre, Question, Answer, Mistake1, Mistake2 FROM Questions WHERE Genre = 'PhysicalCondition' ORDER BY ID;
