-- A second user of the organisation, to chat with the first (the chat of 011's IxbeVel module).
INSERT INTO "VCLib"."BASE_USERS" ("UsersID", "Name", "FullName", "OrganizationID", "OrganizationName") VALUES
  ('a0000000-0000-0000-0000-000000000002', 'doctor', 'Иванова Мария Петровна', 'b0000000-0000-0000-0000-000000000001', 'ГБУЗ «Городская поликлиника № 1»');
