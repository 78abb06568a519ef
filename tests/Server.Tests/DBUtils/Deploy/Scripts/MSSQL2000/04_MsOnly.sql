INSERT INTO [dbo].[T_KIND] (code) VALUES (N'MS2')
