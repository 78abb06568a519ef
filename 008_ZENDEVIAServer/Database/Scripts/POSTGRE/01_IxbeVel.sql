CREATE SCHEMA IF NOT EXISTS "IxbeVel";
CREATE TABLE "IxbeVel"."CHAT_DATA_MESSAGE" (
  "ChatFile" uuid,
  "ChatMessageID" uuid PRIMARY KEY,
  "MessageTime" timestamp,
  "UserFrom" uuid,
  "UserTo" uuid,
  "ChatGroup" uuid
);
CREATE TABLE "IxbeVel"."CHAT_FILE" (
  "ChatDataMessage" uuid,
  "ChatFileID" uuid PRIMARY KEY,
  "FileName" text
);
CREATE TABLE "IxbeVel"."CHAT_GROUP" (
  "ChatGroupID" uuid PRIMARY KEY,
  "CreateTime" timestamp,
  "Name" text,
  "Creator" uuid
);
CREATE TABLE "IxbeVel"."CHAT_GROUP_USER" (
  "ChatGroupUserID" uuid PRIMARY KEY,
  "AddTime" timestamp,
  "Users" uuid,
  "ChatGroup" uuid
);
CREATE TABLE "IxbeVel"."CHAT_MESSAGE" (
  "ChatMessageID" uuid PRIMARY KEY,
  "MessageTime" timestamp,
  "UserFrom" uuid,
  "UserTo" uuid,
  "ChatGroup" uuid
);
CREATE TABLE "IxbeVel"."CHAT_PINNED_USER" (
  "ChatPinnedUserID" uuid PRIMARY KEY,
  "Users" uuid,
  "PinnedUser" uuid
);
CREATE TABLE "IxbeVel"."CHAT_TEXT_MESSAGE" (
  "MessageText" text,
  "ChatMessageID" uuid PRIMARY KEY,
  "MessageTime" timestamp,
  "UserFrom" uuid,
  "UserTo" uuid,
  "ChatGroup" uuid
);
CREATE TABLE "IxbeVel"."CHAT_USER_MESSAGE" (
  "ChatUserMessageID" uuid PRIMARY KEY,
  "UpdateTime" timestamp,
  "Status" bigint,
  "Users" uuid,
  "ChatMessage" uuid
);
