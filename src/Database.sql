-- The tables the sync uses: the addresses, under the table name Options has by default, and the log of syncs.
CREATE TABLE Emails (email NVARCHAR(255) NOT NULL);
CREATE TABLE SyncLog (time DATETIME NOT NULL, computername NVARCHAR(255), username NVARCHAR(255), completed BIT NOT NULL);
