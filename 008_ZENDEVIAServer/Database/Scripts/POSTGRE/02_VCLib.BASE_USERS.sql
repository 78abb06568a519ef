-- The users the server gives sessions to (process GetSession): login name, full name, organisation.
CREATE TABLE "VCLib"."BASE_USERS" (
  "UsersID" uuid PRIMARY KEY,
  "Name" text NOT NULL UNIQUE,
  "FullName" text,
  "OrganizationID" uuid,
  "OrganizationName" text
);
