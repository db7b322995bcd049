-- SQLite schema of the Database1Entities database (App_Data/database1.db)
CREATE TABLE "Customers" ("CId" INTEGER PRIMARY KEY AUTOINCREMENT, "username" TEXT, "password" TEXT, "email" TEXT, "dob" DATETIME, "gender" TEXT, "checkoutamount" REAL);
CREATE TABLE "Admins" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "username" TEXT, "password" TEXT);
CREATE TABLE "Orders" ("OId" INTEGER PRIMARY KEY AUTOINCREMENT, "CId" INTEGER, "DPId" INTEGER, "Amount" REAL, "Date" DATETIME, "quantity" INTEGER, "price" REAL, "name" TEXT);
CREATE TABLE "DishProducts" ("DPId" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Quantity" INTEGER, "Price" REAL, "category" TEXT, "Region" TEXT, "Imagepath" TEXT);
CREATE TABLE "OrderDetails" ("orderdetailId" INTEGER PRIMARY KEY AUTOINCREMENT, "CId" INTEGER, "Amount" REAL, "dateoforder" DATETIME);
CREATE TABLE "Actors" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "DOB" TEXT, "Famous_Movies" TEXT, "Awards" TEXT, "Gender" TEXT, "Country" TEXT, "Image" TEXT);
CREATE TABLE "Movies" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Year" TEXT, "Director" TEXT, "Producer" TEXT, "Actors" TEXT, "Music" TEXT, "Image" TEXT, "Trailor" TEXT, "Budget" TEXT, "Revenue" TEXT, "Rating" INTEGER);
CREATE TABLE "Users" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Email" TEXT, "Gender" TEXT, "Password" TEXT, "DOB" TEXT);
