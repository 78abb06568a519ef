INSERT INTO "ORG"."T_KIND" (code, title) VALUES ('A', 'a');
--pgsql:go
INSERT INTO "ORG"."T_KIND" (code, title) VALUES ('B', 'b');
