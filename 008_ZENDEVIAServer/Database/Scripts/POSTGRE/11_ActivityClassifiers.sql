-- The order of the activity classifiers (processes MOVE_ACTIVITY_CLASSIFIER_UP/DOWN): a classifier's OrderNumber places it;
-- a new one without it comes after the others, a stored one saved without it keeps its place. Its PrevActivityClassifier
-- and NextActivityClassifier are its neighbours in that order, set anew whenever an OrderNumber is written or a classifier
-- is deleted.

CREATE FUNCTION "ZENDEVIA".activity_classifier_place() RETURNS trigger AS $$
BEGIN
  IF NEW."OrderNumber" IS NULL AND TG_OP = 'UPDATE' THEN
    NEW."OrderNumber" := OLD."OrderNumber";
  ELSIF NEW."OrderNumber" IS NULL THEN
    SELECT COALESCE(MAX("OrderNumber"), 0) + 1 INTO NEW."OrderNumber" FROM "ZENDEVIA"."ACTIVITY_CLASSIFIER";
  END IF;
  RETURN NEW;
END
$$ LANGUAGE plpgsql;

CREATE TRIGGER activity_classifier_place BEFORE INSERT OR UPDATE ON "ZENDEVIA"."ACTIVITY_CLASSIFIER"
  FOR EACH ROW EXECUTE FUNCTION "ZENDEVIA".activity_classifier_place();

CREATE FUNCTION "ZENDEVIA".activity_classifier_neighbours() RETURNS trigger AS $$
BEGIN
  UPDATE "ZENDEVIA"."ACTIVITY_CLASSIFIER" c SET "PrevActivityClassifier" = o.prev, "NextActivityClassifier" = o.next
  FROM (SELECT "ActivityClassifierID" AS id,
          lag("ActivityClassifierID") OVER w AS prev, lead("ActivityClassifierID") OVER w AS next
        FROM "ZENDEVIA"."ACTIVITY_CLASSIFIER" WINDOW w AS (ORDER BY "OrderNumber", "ActivityClassifierID")) o
  WHERE c."ActivityClassifierID" = o.id
    AND (c."PrevActivityClassifier" IS DISTINCT FROM o.prev OR c."NextActivityClassifier" IS DISTINCT FROM o.next);
  RETURN NULL;
END
$$ LANGUAGE plpgsql;

CREATE TRIGGER activity_classifier_neighbours AFTER INSERT OR UPDATE OF "OrderNumber" OR DELETE ON "ZENDEVIA"."ACTIVITY_CLASSIFIER"
  FOR EACH STATEMENT EXECUTE FUNCTION "ZENDEVIA".activity_classifier_neighbours();
