CREATE TABLE Clients (cId INTEGER PRIMARY KEY, cFname nvarchar, cLname nvarchar, cDname nvarchar, pssword nvarchar, eId nvarchar, path nvarchar);
CREATE TABLE Details (id INTEGER PRIMARY KEY, country nvarchar, rate real, catagory nvarchar, details nvarchar, contactno decimal, eId nvarchar, lId int, skills nvarchar);
CREATE TABLE Lancers (lId INTEGER PRIMARY KEY, lFname nvarchar, lLname nvarchar, lDname nvarchar, eid nvarchar, password nvarchar, country nvarchar, rate int, details nvarchar, contactno nvarchar, skills nvarchar, path nvarchar);
CREATE TABLE Jobs (Id INTEGER PRIMARY KEY, jName nvarchar, jPosterName nvarchar, jDiscription nvarchar, jRate nvarchar, jDuration nvarchar);
CREATE TABLE Responses (Id INTEGER PRIMARY KEY, rJname nvarchar, rName nvarchar, rDuration nvarchar, rRate nvarchar, rDiscription nvarchar);
