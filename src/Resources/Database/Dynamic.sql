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

-- Mistake: 2 not answered, 1 right, 0 wrong.
CREATE TABLE DynamicQuestions (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO DynamicQuestions (Mistake) SELECT 2 FROM Pool ORDER BY Pos, I;
CREATE TABLE UserTotalScore (ID INTEGER PRIMARY KEY, Genre TEXT, Total INTEGER, Stage1 INTEGER, Stage2 INTEGER, Stage3 INTEGER, StagePlay INTEGER);
INSERT INTO UserTotalScore (Genre, Total, Stage1, Stage2, Stage3, StagePlay) SELECT Genre, 0, 0, 0, 0, 0 FROM G ORDER BY Pos;
INSERT INTO UserTotalScore (Genre, Total, Stage1, Stage2, Stage3, StagePlay) VALUES ('Questions', 0, 0, 0, 0, 0);
CREATE TABLE "DynamicPhoneCall" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicPhoneCall" SELECT I, 2 FROM Pool WHERE Genre = 'PhoneCall' ORDER BY I;
CREATE TABLE "DynamicEmotionalExpressions" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicEmotionalExpressions" SELECT I, 2 FROM Pool WHERE Genre = 'EmotionalExpressions' ORDER BY I;
CREATE TABLE "DynamicStudy" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicStudy" SELECT I, 2 FROM Pool WHERE Genre = 'Study' ORDER BY I;
CREATE TABLE "DynamicFeelings" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicFeelings" SELECT I, 2 FROM Pool WHERE Genre = 'Feelings' ORDER BY I;
CREATE TABLE "DynamicSentence" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicSentence" SELECT I, 2 FROM Pool WHERE Genre = 'Sentence' ORDER BY I;
CREATE TABLE "DynamicEvents" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicEvents" SELECT I, 2 FROM Pool WHERE Genre = 'Events' ORDER BY I;
CREATE TABLE "DynamicWork" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicWork" SELECT I, 2 FROM Pool WHERE Genre = 'Work' ORDER BY I;
CREATE TABLE "DynamicMailSchedule" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicMailSchedule" SELECT I, 2 FROM Pool WHERE Genre = 'MailSchedule' ORDER BY I;
CREATE TABLE "DynamicShopping" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicShopping" SELECT I, 2 FROM Pool WHERE Genre = 'Shopping' ORDER BY I;
CREATE TABLE "DynamicTime" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicTime" SELECT I, 2 FROM Pool WHERE Genre = 'Time' ORDER BY I;
CREATE TABLE "DynamicOpinionJoke" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicOpinionJoke" SELECT I, 2 FROM Pool WHERE Genre = 'OpinionJoke' ORDER BY I;
CREATE TABLE "DynamicSelfIntroduction" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicSelfIntroduction" SELECT I, 2 FROM Pool WHERE Genre = 'SelfIntroduction' ORDER BY I;
CREATE TABLE "DynamicConfirmation" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicConfirmation" SELECT I, 2 FROM Pool WHERE Genre = 'Confirmation' ORDER BY I;
CREATE TABLE "DynamicLove" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicLove" SELECT I, 2 FROM Pool WHERE Genre = 'Love' ORDER BY I;
CREATE TABLE "DynamicMeals" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicMeals" SELECT I, 2 FROM Pool WHERE Genre = 'Meals' ORDER BY I;
CREATE TABLE "DynamicMovieTravel" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicMovieTravel" SELECT I, 2 FROM Pool WHERE Genre = 'MovieTravel' ORDER BY I;
CREATE TABLE "DynamicSingleWord" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicSingleWord" SELECT I, 2 FROM Pool WHERE Genre = 'SingleWord' ORDER BY I;
CREATE TABLE "DynamicConversation" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicConversation" SELECT I, 2 FROM Pool WHERE Genre = 'Conversation' ORDER BY I;
CREATE TABLE "DynamicPersonality" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicPersonality" SELECT I, 2 FROM Pool WHERE Genre = 'Personality' ORDER BY I;
CREATE TABLE "DynamicGreetings" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicGreetings" SELECT I, 2 FROM Pool WHERE Genre = 'Greetings' ORDER BY I;
CREATE TABLE "DynamicPhysicalCondition" (ID INTEGER PRIMARY KEY, Mistake INTEGER);
INSERT INTO "DynamicPhysicalCondition" SELECT I, 2 FROM Pool WHERE Genre = 'PhysicalCondition' ORDER BY I;
