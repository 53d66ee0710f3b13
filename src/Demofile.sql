-- The Report King database: make Demofile.mdb with  sqlite3 Demofile.mdb < src/Demofile.sql
-- Columns stand in the order the program indexes them.
create table users (userid text primary key, fulname text, pkword text, utype text, tcode text);
create table teachers (tcode text primary key, title text, surname text, othernames text, qualifications text, initials text, gender text);
create table clteachers (tCode text, classm integer, stream text);
create table substake (id integer primary key, tCode text, subname text, filname text, mclass integer, stream text);
create table housetab (tcode text, house text);
create table codegot (termName text primary key, Generatedcode text, givencode text, setFees text, tyear integer, tterm integer, termid integer);
create table students (studentID text primary key, yostudkey text, curClass integer, stream text, House text, comb text);
create table subjectGrades (studentid text, yostudkey text, termcode text, stream text, house text);
create table AlevelsubMarks (studentid text, yostudkey text, termcode text, stream text, house text, comb text);
create table houses (house text);
create table combs (id integer primary key autoincrement, descrition text, dname text);
create table combing (numbs integer primary key, combs text);
create table combDetails (numbs integer primary key, combs text, subjects text, filname text);
create table subsoffered (subname text, filname text, vcore text);
create table gradetab (id integer primary key, mclass integer, stream text, subject text, uplilimit integer, lowlimit integer, score text, remarks text, scodigit integer, termcode text, filname text, intitials text);
create table pepGrades (cnum integer primary key, uplimit integer, lolimit integer, grade text, numpapers text);
create table onepapergrade (cnum integer primary key, result integer, grade text);
create table promcompare (termcode text);
create table subcomtab (termcode text);

-- The saved queries, run by name as stored procedures.
create table queries (name text primary key, sql text);
insert into queries values ('promos', 'update students set curClass = curClass + 1');
insert into queries values ('subjectNoStuds', 'select studentid from subjectGrades where studentid not in (select studentID from students)');
insert into queries values ('alevartsgradeNoStudents', 'select studentid from AlevelsubMarks where studentid not in (select studentID from students)');
insert into queries values ('AddOlevelTermcode', 'insert into promcompare (termcode) select termcode from subjectGrades');
insert into queries values ('addAlevelTermcode', 'insert into promcompare (termcode) select termcode from AlevelsubMarks');
insert into queries values ('subcomTabWithoutMatchingpromcompare', 'select termcode from subcomtab where termcode not in (select termcode from promcompare)');
