-- SQLite schema of the PRDBEntities1 database (App_Data/train.db)
CREATE TABLE "Comments" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Email" TEXT, "Comment1" TEXT, "RegisteredUser" TEXT);
CREATE TABLE "Fares" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "TrainName" TEXT, "From_" TEXT, "To" TEXT, "Class" TEXT, "Fare1" REAL);
CREATE TABLE "Reservations" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "ReservationCenter" TEXT, "From" TEXT, "To" TEXT, "DepartureDate" DATETIME, "TrainName" TEXT, "Class" TEXT, "NoOfTickets" TEXT, "Username" TEXT, "ContactNo" TEXT);
CREATE TABLE "Timings" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "TrainName" TEXT, "From" TEXT, "To" TEXT, "Departure" TEXT, "Arrival" TEXT, "Duration" TEXT);
CREATE TABLE "Users" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Username" TEXT, "Password" TEXT, "Email" TEXT, "CNIC" TEXT);
