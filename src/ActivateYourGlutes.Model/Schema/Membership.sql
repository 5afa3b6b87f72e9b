-- The membership database of Mono's SqliteMembershipProvider and SqliteRoleProvider, kept in a
-- file of its own: passwords, e-mail addresses and roles live here, not in the Account table.
CREATE TABLE Users (
    pId CHAR(36) NOT NULL PRIMARY KEY,
    Username VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    Email VARCHAR(128) NOT NULL,
    Comment VARCHAR(128) NULL,
    Password VARCHAR(255) NOT NULL,
    PasswordQuestion VARCHAR(255) NULL,
    PasswordAnswer VARCHAR(255) NULL,
    IsApproved BOOL NULL,
    LastActivityDate TIMESTAMP NULL,
    LastLoginDate TIMESTAMP NULL,
    LastPasswordChangedDate TIMESTAMP NULL,
    CreationDate TIMESTAMP NULL,
    IsLockedOut BOOL NULL,
    LastLockedOutDate TIMESTAMP NULL,
    FailedPasswordAttemptCount INTEGER NULL,
    FailedPasswordAttemptWindowStart TIMESTAMP NULL,
    FailedPasswordAnswerAttemptCount INTEGER NULL,
    FailedPasswordAnswerAttemptWindowStart TIMESTAMP NULL,
    UNIQUE (Username, ApplicationName)
);

CREATE TABLE Roles (
    Rolename VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    PRIMARY KEY (Rolename, ApplicationName)
);

CREATE TABLE UsersInRoles (
    Username VARCHAR(255) NOT NULL,
    Rolename VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    PRIMARY KEY (Username, Rolename, ApplicationName)
);
