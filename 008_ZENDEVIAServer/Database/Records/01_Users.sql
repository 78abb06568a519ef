-- The user the client logs in as (its app.config names it) and its organisation (a ZENDEVIA.ORGANIZATION record).
INSERT INTO "ZENDEVIA"."ORGANIZATION" ("ActorID", "IsLegalEntity") VALUES
  ('b0000000-0000-0000-0000-000000000001', true);
INSERT INTO "VCLib"."BASE_USERS" ("UsersID", "Name", "FullName", "OrganizationID", "OrganizationName") VALUES
  ('a0000000-0000-0000-0000-000000000001', 'admin', 'Администратор', 'b0000000-0000-0000-0000-000000000001', 'ГБУЗ «Городская поликлиника № 1»');
INSERT INTO "VCLib"."USERS_GROUPS" ("UsersGroupID", "Name") VALUES
  ('c0000000-0000-0000-0000-000000000001', 'Все пользователи');
