CREATE TABLE dbo.Settings (
  ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
  Modified datetime NOT NULL DEFAULT GETDATE(),
  ModifiedByID uniqueidentifier NOT NULL,
  Name nvarchar(100) NOT NULL,
  Value ntext NULL
)
GO
