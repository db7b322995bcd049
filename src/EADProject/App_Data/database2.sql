-- SQLite schema of the Database1Entities2 database (App_Data/database2.db)
CREATE TABLE "Customers" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "CustomerName" TEXT, "Password" TEXT, "Email" TEXT, "Gender" TEXT, "Country" TEXT, "Address" TEXT, "PaymentMethod" TEXT);
CREATE TABLE "Orders" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "CustomerName" TEXT, "ProductName" TEXT, "Quantity" TEXT, "Price" TEXT, "TotalBill" TEXT, "Status" TEXT, "Size" TEXT);
CREATE TABLE "Products" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "ProductName" TEXT, "Quantity" TEXT, "Price" INTEGER, "MorW" TEXT, "Path" TEXT);
CREATE TABLE "admins" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "username" TEXT, "password" TEXT);
CREATE TABLE "product" ("PId" INTEGER PRIMARY KEY AUTOINCREMENT, "catogary" TEXT, "discription" TEXT, "path" TEXT, "avaliable" INTEGER, "price" INTEGER, "cutomerId" INTEGER);
CREATE TABLE "users" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "username" TEXT, "password" TEXT, "creditCard" TEXT, "email" TEXT);
