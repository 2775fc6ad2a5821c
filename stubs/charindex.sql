-- Stand-in for SQL Server's charindex: 1-based position of $1 in $2, 0 when absent.
CREATE OR REPLACE FUNCTION charindex(text, text) RETURNS int AS 'SELECT strpos($2, $1)' LANGUAGE sql;
