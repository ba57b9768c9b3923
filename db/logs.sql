-- Logs database of the statistics service.
CREATE TABLE Logs (
    ID serial,
    Type text,
    Message text,
    DateCreated timestamp DEFAULT now()
);

CREATE TABLE ErrorLogs (
    ID serial,
    Title text,
    Exception text,
    DateCreated timestamp DEFAULT now()
);
