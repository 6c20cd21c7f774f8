-- The tables the User Manager and the Service Manager web application read and write (SQLite).
CREATE TABLE UserManager (
    UserName TEXT NOT NULL,
    UserKey TEXT,
    UserDesc TEXT,
    UserIdentity TEXT PRIMARY KEY,
    AccessRights TEXT,
    Active BOOLEAN,
    ObjectVersion TEXT
);
CREATE TABLE Customer (ObjectID INTEGER PRIMARY KEY);
CREATE TABLE SiteLocation (ObjectID INTEGER PRIMARY KEY, Customer INTEGER, SiteStatus INTEGER);
CREATE TABLE Calls (ObjectID INTEGER PRIMARY KEY, CallStatus INTEGER, CallType INTEGER, SiteLocation INTEGER);
CREATE TABLE CP12Master (ObjectID INTEGER PRIMARY KEY, CP12Status INTEGER, SiteLocation INTEGER);
