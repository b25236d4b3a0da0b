-- CalsaTix database schema for SQLite: the 14 tables of the CalsatixEntities model, no rows.
CREATE TABLE License (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    NoOfDevices int,
    NoOfLayouts int,
    MaximumStorage int,
    NoOfDays int
);
CREATE TABLE Notifications (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_ID int NOT NULL,
    Description nvarchar,
    TDate datetime,
    Interval int,
    LastUpdate datetime,
    CONSTRAINT FK_Notifications_Users FOREIGN KEY (USR_ID) REFERENCES Users (ID)
);
CREATE TABLE PlayList (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_LOT_ID int NOT NULL,
    PanelNo int NOT NULL,
    PlayType nvarchar,
    Seq int,
    Interval int,
    Recent int,
    RSS_ID int,
    FIL_ID int,
    LastUpdate datetime,
    Deleted nvarchar,
    CONSTRAINT FK_PlayList_RSS FOREIGN KEY (RSS_ID) REFERENCES RSS (ID),
    CONSTRAINT FK_PlayList_User_Files FOREIGN KEY (FIL_ID) REFERENCES User_Files (ID),
    CONSTRAINT FK_PlayList_User_Layouts FOREIGN KEY (USR_LOT_ID) REFERENCES User_Layouts (ID)
);
CREATE TABLE RSS (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Logo nvarchar,
    Channel_Title nvarchar,
    Feed_Url nvarchar,
    Language nvarchar
);
CREATE TABLE Users (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName nvarchar NOT NULL,
    Password nvarchar,
    Email nvarchar
);
CREATE TABLE User_Devices (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_ID int NOT NULL,
    LCN_ID int NOT NULL,
    GeneratedCode nvarchar NOT NULL,
    DeviceData nvarchar,
    LastUpdate datetime,
    InternalFreeSpace nvarchar,
    ExternalFreeSpace nvarchar,
    BG_Interval int,
    LastSyncDate datetime,
    LastSyncDeviceDate datetime,
    LastChangedDate datetime,
    NotifChangedDate datetime,
    PlayListChangedDate datetime,
    SheduleChangedDate datetime,
    SyncFinished nvarchar,
    ShutDownTime datetime,
    DeviceBranch nvarchar,
    GRP_ID int,
    CONSTRAINT FK_User_Devices_User_Groups FOREIGN KEY (GRP_ID) REFERENCES User_Groups (ID),
    CONSTRAINT FK_User_Devices_User_License FOREIGN KEY (USR_ID, LCN_ID) REFERENCES User_License (USR_ID, LCN_ID)
);
CREATE TABLE User_Devices_Notifications (
    NOT_ID int NOT NULL,
    USR_DEV_ID int NOT NULL,
    OnDevice nvarchar,
    LastUpdate datetime,
    PRIMARY KEY (NOT_ID, USR_DEV_ID),
    CONSTRAINT FK_User_Devices_Notifications_Notifications FOREIGN KEY (NOT_ID) REFERENCES Notifications (ID),
    CONSTRAINT FK_User_Devices_Notifications_User_Devices FOREIGN KEY (USR_DEV_ID) REFERENCES User_Devices (ID)
);
CREATE TABLE User_Files (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_ID int,
    FileName nvarchar,
    FileDesc nvarchar,
    FileType nvarchar,
    Deleted nvarchar,
    FileSize bigint,
    LastUpdate datetime,
    CONSTRAINT FK_User_Files_Users FOREIGN KEY (USR_ID) REFERENCES Users (ID)
);
CREATE TABLE User_Groups (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_ID int NOT NULL,
    GroupName nvarchar,
    LastUpdate datetime,
    Deleted nvarchar
);
CREATE TABLE User_Layout_Devices (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_DEV_ID int NOT NULL,
    USR_LOT_ID int NOT NULL,
    SDL_ID int,
    LastUpdate datetime,
    Deleted nvarchar,
    CONSTRAINT FK_User_Layout_Devices_User_Devices FOREIGN KEY (USR_DEV_ID) REFERENCES User_Devices (ID),
    CONSTRAINT FK_User_Layout_Devices_User_Layout_Schedules FOREIGN KEY (SDL_ID) REFERENCES User_Layout_Schedules (ID),
    CONSTRAINT FK_User_Layout_Devices_User_Layouts FOREIGN KEY (USR_LOT_ID) REFERENCES User_Layouts (ID)
);
CREATE TABLE User_Layout_Schedules (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_LOT_ID int,
    FromDate datetime,
    ToDate datetime,
    StartTime datetime,
    EndTime datetime,
    Sunday nvarchar,
    Monday nvarchar,
    Tuesday nvarchar,
    Wednesday nvarchar,
    Thursday nvarchar,
    Friday nvarchar,
    Saturday nvarchar,
    repeat int,
    LastUpdate datetime,
    Deleted nvarchar,
    Title nvarchar,
    GRP_ID int,
    CONSTRAINT FK_User_Layout_Schedules_User_Groups FOREIGN KEY (GRP_ID) REFERENCES User_Groups (ID),
    CONSTRAINT FK_User_Layout_Schedules_User_Layouts FOREIGN KEY (USR_LOT_ID) REFERENCES User_Layouts (ID)
);
CREATE TABLE User_Layouts (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USR_ID int NOT NULL,
    Title nvarchar,
    LayoutType nvarchar,
    LastUpdate datetime,
    CONSTRAINT FK_User_Layouts_Users FOREIGN KEY (USR_ID) REFERENCES Users (ID)
);
CREATE TABLE User_License (
    USR_ID int NOT NULL,
    LCN_ID int NOT NULL,
    FromDate datetime,
    ToDate datetime,
    LastUpdate datetime,
    PRIMARY KEY (USR_ID, LCN_ID),
    CONSTRAINT FK_User_License_License FOREIGN KEY (LCN_ID) REFERENCES License (ID),
    CONSTRAINT FK_User_License_Users FOREIGN KEY (USR_ID) REFERENCES Users (ID)
);
CREATE TABLE sysdiagrams (
    name nvarchar NOT NULL,
    principal_id int NOT NULL,
    diagram_id INTEGER PRIMARY KEY AUTOINCREMENT,
    version int
);
