-- The membership users of the /Account pages: the table that Mono's SqliteMembershipProvider
-- reads and writes (App_Data/aspnetdb.sqlite, created from this script by start.sh).
CREATE TABLE Users (
    pId char(36) NOT NULL PRIMARY KEY,
    Username varchar(255) NOT NULL,
    ApplicationName varchar(255) NOT NULL,
    Email varchar(128) NOT NULL,
    Comment varchar(128),
    Password varchar(255) NOT NULL,
    PasswordQuestion varchar(255),
    PasswordAnswer varchar(255),
    IsApproved bit,
    LastActivityDate datetime,
    LastLoginDate datetime,
    LastPasswordChangedDate datetime,
    CreationDate datetime,
    IsLockedOut bit,
    LastLockedOutDate datetime,
    FailedPasswordAttemptCount int,
    FailedPasswordAttemptWindowStart datetime,
    FailedPasswordAnswerAttemptCount int,
    FailedPasswordAnswerAttemptWindowStart datetime
);
