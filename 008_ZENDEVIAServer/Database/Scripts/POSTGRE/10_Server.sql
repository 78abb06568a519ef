-- The database side of the server's own processes (Processes.ServerVersion, Processes.Numbering).

-- The version of the database: the second part of the server's version (process GetServerVersion).
CREATE TABLE t_version ("version" text NOT NULL);
INSERT INTO t_version ("version") VALUES ('1');

-- The last number given out, per entity and numbering name.
CREATE TABLE t_numbers (entity_id integer NOT NULL, number_name text NOT NULL, last_number integer NOT NULL, PRIMARY KEY (entity_id, number_name));

-- The next number of the entity's numbering of that name (process GenerateNumberProcess): "count" numbers are taken
-- from it and the first of them is returned (a count of 0 takes none: the next number is only read); -1 for a negative count.
CREATE FUNCTION sp_GenerateNumber("EntityID" integer, "NumberName" text, "count" integer DEFAULT 1) RETURNS integer AS $$
DECLARE
  first integer;
BEGIN
  IF "count" < 0 THEN
    RETURN -1;
  END IF;
  INSERT INTO t_numbers AS n (entity_id, number_name, last_number) VALUES ("EntityID", "NumberName", "count")
  ON CONFLICT (entity_id, number_name) DO UPDATE SET last_number = n.last_number + "count"
  RETURNING n.last_number - "count" + 1 INTO first;
  RETURN first;
END
$$ LANGUAGE plpgsql;
