-- Data database of the statistics service: tables after the model classes, columns after their members.
CREATE TABLE StatsGenerator_Config (
    ID numeric,
    srv_minutesToNotifyMaintenance integer,
    srv_MsTimeDelay integer,
    srv_autoSwitch boolean,
    Datecreated text,
    LastDatetreated text,          -- "yyMMddHHmmssfff"
    NotificationReport boolean,
    AmbassadorReport boolean
);

CREATE TABLE AmbassadorProgram_Config (
    ID numeric,
    srv_minutesToNotifyMaintenance integer,
    srv_MsTimeDelay integer,
    srv_autoSwitch boolean,
    Datecreated text,
    Regular_Amountdemocycle numeric,
    Regular_Amountfisrtcycle numeric,
    Regular_Amountsecondcycle numeric,
    Regular_Actionsdemocycle integer,
    Regular_Actionsfisrtcycle integer,
    Regular_Actionssecondcycle integer,
    Regular_DemoDuration integer,
    Regular_CycleDuration integer,
    Professional_AmountPerUser numeric,
    Professional_PaymentDay integer,
    Regular_FirstdemoNotification boolean,
    Regular_SeconddemoNotification boolean,
    Regular_FirstdemoInbox boolean,
    Regular_SeconddemoInbox boolean,
    Regular_DayofFirstNotification integer,
    Regular_DayofSecondNotification integer
);

-- Processing is on unless the row whose srv_name is LorbeLor has srv_status 'Maintenance'.
CREATE TABLE WindowsServiceDescription (
    id integer,
    srv_name text,
    srv_status text,
    srv_dateCreated timestamp,
    srv_dateProcessed timestamp,
    srv_TreatedBy integer,
    priority integer
);

-- Type: 1 = regular program, 2 = professional program.
CREATE TABLE Users_Ambassadors (
    AmbassadorUserID numeric,
    AmbassadorName text,
    AmbassadorMobileNO text,
    Type integer,
    Status text,
    DateAdded text,
    DateTreated text,
    cycle integer,
    Professional_MinimumAmount numeric,
    Professional_MinimumUsers integer,
    Regular_SpecificActions integer
);

-- The clients linked to an ambassador; Type as in Users_Ambassadors.
CREATE TABLE Users_Ambassadors_Clients (
    ClientUserID numeric,
    AmbassadorUserID numeric,
    AmbassadorName text,
    ChildName text,
    AmbassadorMobileNO text,
    ChildMobileNO text,
    Type integer,
    Status text,
    DateAdded text,
    DateTreated text,
    cycle integer
);

-- A push campaign.
CREATE TABLE PushMarketingNotification (
    ID numeric,
    Subject text,
    ThreadID text,
    Count bigint,
    Type bigint,
    DateCreated text
);

-- The campaign's pushed payload (PayLoadData JSON in Data), by ThreadID.
CREATE TABLE PushedNotifications (
    ID numeric,
    ThreadID text,
    Data text,
    DateCreated text
);

-- One row for each push sent to a device; PayLoad is PayLoadData (Android) or IphonePayLoadData
-- (iPhone) JSON whose ID is the campaign's ThreadID. DeviceType: 'iPhone' or 'Android'.
CREATE TABLE MarketingData (
    Token text,
    PayLoad text,
    description text,
    isSent boolean,
    DeviceType text,
    DateSent text,
    UserID numeric,
    InboxID integer
);

INSERT INTO StatsGenerator_Config (ID, srv_minutesToNotifyMaintenance, srv_MsTimeDelay, srv_autoSwitch, LastDatetreated, NotificationReport, AmbassadorReport)
VALUES (1, 0, 60000, false, '000101000000000', true, true);

INSERT INTO AmbassadorProgram_Config (ID) VALUES (1);
