UPDATE "ORG"."T_ITEM" SET "Price" = "Price" * 2 WHERE "Id" = 1;
