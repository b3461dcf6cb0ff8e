CREATE TABLE students (username nvarchar PRIMARY KEY, password nvarchar, semester nvarchar);
CREATE TABLE teachers (username nvarchar PRIMARY KEY, password nvarchar, email nvarchar);
CREATE TABLE ContactUs (id integer PRIMARY KEY);
