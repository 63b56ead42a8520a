-- MatrixProject (the import's target).
CREATE TABLE Relations (RelationID int PRIMARY KEY, Name nvarchar(100));
CREATE TABLE Projects (ProjectID int PRIMARY KEY, RelationID int, Description nvarchar(200));
