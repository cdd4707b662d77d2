-- SQL Server stand-in: the PostgreSQL side of the T-SQL that the stand-in passes through unchanged
-- or renames (see Rewriter.cs). Run once, as a superuser, on a new database, before the schema.
CREATE EXTENSION IF NOT EXISTS citext SCHEMA public;
CREATE SCHEMA IF NOT EXISTS dbo;
-- original spelling of the names that DDL run through the stand-in used
CREATE TABLE IF NOT EXISTS public.identifier_case (name text PRIMARY KEY);
-- declared parameter types of the functions (and procedures) that CREATE run through the stand-in made, and
-- the names of their result columns that are tinyint (a function's result shows them as smallint)
CREATE TABLE IF NOT EXISTS public.function_params (name text PRIMARY KEY, types text[] NOT NULL, tinyints text[]);

CREATE DOMAIN dbo.tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255);

-- bit columns are boolean; T-SQL writes and compares them with 1 and 0
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
CREATE FUNCTION dbo.tsql_bool_eq_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION dbo.tsql_int_eq_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION dbo.tsql_bool_ne_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION dbo.tsql_int_ne_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OPERATOR dbo.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.tsql_bool_eq_int, COMMUTATOR = OPERATOR(dbo.=), NEGATOR = OPERATOR(dbo.<>));
CREATE OPERATOR dbo.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbo.tsql_int_eq_bool, COMMUTATOR = OPERATOR(dbo.=), NEGATOR = OPERATOR(dbo.<>));
CREATE OPERATOR dbo.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.tsql_bool_ne_int, COMMUTATOR = OPERATOR(dbo.<>), NEGATOR = OPERATOR(dbo.=));
CREATE OPERATOR dbo.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbo.tsql_int_ne_bool, COMMUTATOR = OPERATOR(dbo.<>), NEGATOR = OPERATOR(dbo.=));

-- string concatenation with +, and datetime + days
CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION dbo.tsql_ts_plus(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE FUNCTION dbo.tsql_ts_minus(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
CREATE OPERATOR dbo.+ (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = dbo.tsql_ts_plus);
CREATE OPERATOR dbo.- (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = dbo.tsql_ts_minus);

-- ISNULL keeps the first argument's type; a bit column with 0/1 stays boolean
CREATE FUNCTION dbo.tsql_isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';
CREATE FUNCTION dbo.tsql_isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2 <> 0)';

-- SUM keeps SQL Server's result types: int for int, smallint and tinyint, bigint for bigint
CREATE FUNCTION dbo.tsql_int8_to_int4(bigint) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT $1::integer';
CREATE AGGREGATE dbo.tsql_sum(integer) (SFUNC = int4_sum, STYPE = bigint, FINALFUNC = dbo.tsql_int8_to_int4);
CREATE AGGREGATE dbo.tsql_sum(smallint) (SFUNC = int2_sum, STYPE = bigint, FINALFUNC = dbo.tsql_int8_to_int4);
CREATE AGGREGATE dbo.tsql_sum(bigint) (SFUNC = int8pl, STYPE = bigint);
CREATE AGGREGATE dbo.tsql_sum(numeric) (SFUNC = numeric_add, STYPE = numeric);
CREATE AGGREGATE dbo.tsql_sum(real) (SFUNC = float4pl, STYPE = real);
CREATE AGGREGATE dbo.tsql_sum(double precision) (SFUNC = float8pl, STYPE = double precision);

-- date and time
CREATE FUNCTION dbo.getdate() RETURNS timestamp LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()::timestamp(3)';
CREATE FUNCTION dbo.getutcdate() RETURNS timestamp LANGUAGE sql VOLATILE AS 'SELECT (clock_timestamp() AT TIME ZONE ''UTC'')::timestamp(3)';
CREATE FUNCTION dbo.sysdatetime() RETURNS timestamp LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()::timestamp';
CREATE FUNCTION dbo.sysutcdatetime() RETURNS timestamp LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp() AT TIME ZONE ''UTC''';
CREATE FUNCTION dbo.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE FUNCTION dbo.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE FUNCTION dbo.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';
CREATE FUNCTION dbo.dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT $3 + trunc($2) * CASE lower($1)
    WHEN 'year' THEN interval '1 year' WHEN 'yy' THEN interval '1 year' WHEN 'yyyy' THEN interval '1 year'
    WHEN 'quarter' THEN interval '3 months' WHEN 'qq' THEN interval '3 months' WHEN 'q' THEN interval '3 months'
    WHEN 'month' THEN interval '1 month' WHEN 'mm' THEN interval '1 month' WHEN 'm' THEN interval '1 month'
    WHEN 'week' THEN interval '7 days' WHEN 'wk' THEN interval '7 days' WHEN 'ww' THEN interval '7 days'
    WHEN 'hour' THEN interval '1 hour' WHEN 'hh' THEN interval '1 hour'
    WHEN 'minute' THEN interval '1 minute' WHEN 'mi' THEN interval '1 minute' WHEN 'n' THEN interval '1 minute'
    WHEN 'second' THEN interval '1 second' WHEN 'ss' THEN interval '1 second' WHEN 's' THEN interval '1 second'
    WHEN 'millisecond' THEN interval '1 millisecond' WHEN 'ms' THEN interval '1 millisecond'
    ELSE interval '1 day' END $$;
CREATE FUNCTION dbo.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE lower($1)
    WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'yy' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'yyyy' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'quarter' THEN (extract(year FROM $3) - extract(year FROM $2)) * 4 + extract(quarter FROM $3) - extract(quarter FROM $2)
    WHEN 'month' THEN (extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2)
    WHEN 'mm' THEN (extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2)
    WHEN 'm' THEN (extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2)
    WHEN 'week' THEN ((date_trunc('day', $3)::date - extract(dow FROM $3)::integer) - (date_trunc('day', $2)::date - extract(dow FROM $2)::integer)) / 7
    WHEN 'wk' THEN ((date_trunc('day', $3)::date - extract(dow FROM $3)::integer) - (date_trunc('day', $2)::date - extract(dow FROM $2)::integer)) / 7
    WHEN 'hour' THEN extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600
    WHEN 'hh' THEN extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600
    WHEN 'minute' THEN extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60
    WHEN 'mi' THEN extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))
    WHEN 'ss' THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))
    WHEN 'millisecond' THEN extract(epoch FROM date_trunc('milliseconds', $3) - date_trunc('milliseconds', $2)) * 1000
    ELSE $3::date - $2::date END)::integer $$;
CREATE FUNCTION dbo.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE lower($1)
    WHEN 'year' THEN extract(year FROM $2) WHEN 'yy' THEN extract(year FROM $2) WHEN 'yyyy' THEN extract(year FROM $2)
    WHEN 'quarter' THEN extract(quarter FROM $2) WHEN 'qq' THEN extract(quarter FROM $2) WHEN 'q' THEN extract(quarter FROM $2)
    WHEN 'month' THEN extract(month FROM $2) WHEN 'mm' THEN extract(month FROM $2) WHEN 'm' THEN extract(month FROM $2)
    WHEN 'dayofyear' THEN extract(doy FROM $2) WHEN 'dy' THEN extract(doy FROM $2) WHEN 'y' THEN extract(doy FROM $2)
    WHEN 'week' THEN (extract(doy FROM $2)::integer + extract(dow FROM date_trunc('year', $2))::integer - 1) / 7 + 1
    WHEN 'wk' THEN (extract(doy FROM $2)::integer + extract(dow FROM date_trunc('year', $2))::integer - 1) / 7 + 1
    WHEN 'weekday' THEN extract(dow FROM $2) + 1 WHEN 'dw' THEN extract(dow FROM $2) + 1
    WHEN 'hour' THEN extract(hour FROM $2) WHEN 'hh' THEN extract(hour FROM $2)
    WHEN 'minute' THEN extract(minute FROM $2) WHEN 'mi' THEN extract(minute FROM $2) WHEN 'n' THEN extract(minute FROM $2)
    WHEN 'second' THEN floor(extract(second FROM $2)) WHEN 'ss' THEN floor(extract(second FROM $2)) WHEN 's' THEN floor(extract(second FROM $2))
    WHEN 'millisecond' THEN floor(extract(milliseconds FROM $2))::integer % 1000 WHEN 'ms' THEN floor(extract(milliseconds FROM $2))::integer % 1000
    ELSE extract(day FROM $2) END)::integer $$;
CREATE FUNCTION dbo.datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower($1) WHEN 'month' THEN to_char($2, 'FMMonth') WHEN 'mm' THEN to_char($2, 'FMMonth') WHEN 'm' THEN to_char($2, 'FMMonth')
    WHEN 'weekday' THEN to_char($2, 'FMDay') WHEN 'dw' THEN to_char($2, 'FMDay') ELSE dbo.datepart($1, $2)::text END $$;
-- CONVERT(datetime, string, style): the styles the code writes are ISO forms, some with ':' before milliseconds
CREATE FUNCTION dbo.tsql_to_datetime(text) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
  $$ SELECT regexp_replace(trim($1), '(\d\d:\d\d:\d\d):(\d+)$', '\1.\2')::timestamp $$;
CREATE FUNCTION dbo.tsql_to_datetime(timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1';
-- CONVERT(varchar, value, style)
CREATE FUNCTION dbo.tsql_convert_str(timestamp, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS $$
  SELECT to_char($1, CASE $2
    WHEN 1 THEN 'MM/DD/YY' WHEN 101 THEN 'MM/DD/YYYY' WHEN 2 THEN 'YY.MM.DD' WHEN 102 THEN 'YYYY.MM.DD'
    WHEN 3 THEN 'DD/MM/YY' WHEN 103 THEN 'DD/MM/YYYY' WHEN 4 THEN 'DD.MM.YY' WHEN 104 THEN 'DD.MM.YYYY'
    WHEN 5 THEN 'DD-MM-YY' WHEN 105 THEN 'DD-MM-YYYY' WHEN 10 THEN 'MM-DD-YY' WHEN 110 THEN 'MM-DD-YYYY'
    WHEN 11 THEN 'YY/MM/DD' WHEN 111 THEN 'YYYY/MM/DD' WHEN 12 THEN 'YYMMDD' WHEN 112 THEN 'YYYYMMDD'
    WHEN 8 THEN 'HH24:MI:SS' WHEN 108 THEN 'HH24:MI:SS' WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS'
    WHEN 21 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 23 THEN 'YYYY-MM-DD'
    WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' ELSE 'Mon DD YYYY HH12:MIAM' END)::citext $$;
CREATE FUNCTION dbo.tsql_convert_str(text, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT $1::citext';
CREATE FUNCTION dbo.tsql_convert_str(numeric, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT $1::text::citext';

-- strings
CREATE FUNCTION dbo.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE FUNCTION dbo.datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE FUNCTION dbo.datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE FUNCTION dbo.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT position(lower($1) in lower($2))';
CREATE FUNCTION dbo.charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN $3 <= 1 THEN position(lower($1) in lower($2))
    ELSE COALESCE(NULLIF(position(lower($1) in lower(substr($2, $3))), 0) + $3 - 1, 0) END $$;
CREATE FUNCTION dbo.replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE FUNCTION dbo.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat('' '', $1)';
CREATE FUNCTION dbo.stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT overlay($1 placing $4 from $2 for $3)';
CREATE FUNCTION dbo.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$ SELECT CASE WHEN $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $$;
CREATE FUNCTION dbo.newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';

-- numbers
CREATE FUNCTION dbo.round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE FUNCTION dbo.round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 <> 0 THEN trunc($1, $2) ELSE round($1, $2) END';
CREATE FUNCTION dbo.square(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT $1 * $1';

-- catalog
CREATE FUNCTION dbo.object_id(text) RETURNS integer LANGUAGE sql STABLE AS
  $$ SELECT COALESCE(to_regclass(lower(replace(replace($1, '[', ''), ']', '')))::oid, to_regproc(lower(replace(replace($1, '[', ''), ']', '')))::oid)::integer $$;

-- datetime as a number of days since 1900-01-01, as CAST(... AS FLOAT) and back
CREATE FUNCTION dbo.tsql_datetime_to_float(timestamp) RETURNS double precision LANGUAGE sql IMMUTABLE AS
  $$ SELECT extract(epoch FROM $1 - timestamp '1900-01-01') / 86400.0 $$;
CREATE FUNCTION dbo.tsql_float_to_datetime(double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
  $$ SELECT timestamp '1900-01-01' + $1 * interval '1 day' $$;
CREATE FUNCTION dbo.tsql_int_to_datetime(integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
  $$ SELECT timestamp '1900-01-01' + $1 * interval '1 day' $$;
CREATE CAST (timestamp AS double precision) WITH FUNCTION dbo.tsql_datetime_to_float(timestamp);
CREATE CAST (double precision AS timestamp) WITH FUNCTION dbo.tsql_float_to_datetime(double precision);
CREATE CAST (integer AS timestamp) WITH FUNCTION dbo.tsql_int_to_datetime(integer);

-- strings stand for dates where T-SQL converts them implicitly (a date written with CONVERT(varchar, ..., 112))
CREATE CAST (citext AS timestamp) WITH INOUT AS IMPLICIT;
CREATE FUNCTION dbo.tsql_to_datetime(citext) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT dbo.tsql_to_datetime($1::text)';
CREATE FUNCTION dbo.tsql_convert_str(citext, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT $1';

-- extended properties, kept in a table of the stand-in's own: EXEC sp_addextendedproperty and
-- sp_updateextendedproperty (name, value, then up to three levels' type and name; a level not given is NULL),
-- SELECT ... FROM ::fn_listextendedproperty(name or NULL, the levels)
CREATE TABLE public.extended_properties (name citext NOT NULL, value text, level0type citext, level0name citext,
  level1type citext, level1name citext, level2type citext, level2name citext,
  UNIQUE NULLS NOT DISTINCT (name, level0type, level0name, level1type, level1name, level2type, level2name));
CREATE FUNCTION dbo.sp_addextendedproperty(text, text = NULL, text = NULL, text = NULL, text = NULL, text = NULL, text = NULL, text = NULL)
  RETURNS void LANGUAGE sql AS 'INSERT INTO public.extended_properties VALUES ($1, $2, $3, $4, $5, $6, $7, $8)';
CREATE FUNCTION dbo.sp_updateextendedproperty(text, text = NULL, text = NULL, text = NULL, text = NULL, text = NULL, text = NULL, text = NULL)
  RETURNS void LANGUAGE plpgsql AS $$ BEGIN
  UPDATE public.extended_properties SET value = $2 WHERE name = $1 AND (level0type, level0name, level1type, level1name, level2type, level2name)
    IS NOT DISTINCT FROM ($3::citext, $4::citext, $5::citext, $6::citext, $7::citext, $8::citext);
  IF NOT FOUND THEN RAISE EXCEPTION 'Property cannot be updated or deleted. Property ''%'' does not exist for ''%''.', $1, coalesce($8, $6, $4); END IF;
END $$;
CREATE FUNCTION dbo.fn_listextendedproperty(text, text, text, text, text, text, text)
  RETURNS TABLE (objtype citext, objname citext, name citext, value text) LANGUAGE sql STABLE AS $$
  SELECT upper(coalesce(level2type, level1type, level0type))::citext, coalesce(level2name, level1name, level0name), name, value
  FROM public.extended_properties WHERE ($1 IS NULL OR name = $1)
    AND (level0type, level0name, level1type, level1name, level2type, level2name)
    IS NOT DISTINCT FROM ($2::citext, $3::citext, $4::citext, $5::citext, $6::citext, $7::citext) $$;

-- FREETEXTTABLE(table, columns, text): the rows whose columns hold any of the words or their inflections, with the
-- table's primary key as KEY and the text search's rank on SQL Server's scale (0 to 1000) as RANK
CREATE FUNCTION dbo.tsql_freetexttable(regclass, text[], text) RETURNS TABLE ("key" uuid, "rank" integer) LANGUAGE plpgsql STABLE AS $$
BEGIN
  RETURN QUERY EXECUTE format('SELECT %1$I, (ts_rank(v, q) * 1000)::integer FROM (SELECT %1$I, to_tsvector(''english'', concat_ws('' '', %2$s)) AS v FROM %3$s) t,
      (SELECT replace(plainto_tsquery(''english'', $1)::text, ''&'', ''|'')::tsquery AS q) w WHERE v @@ q',
    (SELECT a.attname FROM pg_index x JOIN pg_attribute a ON a.attrelid = x.indrelid AND a.attnum = x.indkey[0] WHERE x.indrelid = $1 AND x.indisprimary),
    (SELECT string_agg(quote_ident(c), ', ') FROM unnest($2) c), $1) USING $3;
END $$;
