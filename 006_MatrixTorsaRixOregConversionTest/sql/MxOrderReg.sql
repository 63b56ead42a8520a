-- Order registration (the import's source).
CREATE TABLE Customers (CustomerID int PRIMARY KEY, Name nvarchar(100));
CREATE TABLE Orders (OrderID int PRIMARY KEY, CustomerID int, Description nvarchar(200));
