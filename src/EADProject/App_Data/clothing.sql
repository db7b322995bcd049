-- SQLite schema of the serviceEntities2 database (App_Data/clothing.db)
CREATE TABLE "Clohtes" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Price" TEXT, "Images" TEXT);
CREATE TABLE "Shoes" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Price" TEXT, "Images" TEXT);
CREATE TABLE "Accessories" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Price" TEXT, "Images" TEXT);
CREATE TABLE "Users" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "username" TEXT, "password" TEXT);
CREATE TABLE "OrderDetails" ("Id" INTEGER PRIMARY KEY AUTOINCREMENT, "Name" TEXT, "Price" TEXT, "Date" TEXT, "UserId" INTEGER);
