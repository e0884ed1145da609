-- Stand-in for the repository's LOCK_PKG (database code, not in the repository; see README.md): a
-- write lock on a body of data named by its code (e.g. a county's EGiB data), which the import takes
-- for an operation and releases when it ends. It stands on PostgreSQL's advisory locks: the session
-- (connection) that took the lock holds it until it is released or the session ends; the lock's id is
-- a positive key derived from the data's code. The operation's name is not kept. Run by .ci/run as the
-- superuser; safe to run again.
CREATE SCHEMA IF NOT EXISTS lock_pkg;
GRANT USAGE ON SCHEMA lock_pkg TO PUBLIC;

-- REQUEST(data code, operation, seconds to wait): the lock's id (> 0) once this session holds it, 0 when
-- another session still holds it after the wait (0: no wait).
CREATE OR REPLACE FUNCTION lock_pkg.request(kod_danych varchar, operacja varchar, oczekiwanie numeric) RETURNS numeric LANGUAGE plpgsql VOLATILE AS $$
DECLARE
    id bigint := (('x' || substr(md5(kod_danych), 1, 8))::bit(32)::bigint & 2147483647) + 1;
    koniec timestamptz := clock_timestamp() + make_interval(secs => oczekiwanie);
BEGIN
    LOOP
        IF pg_try_advisory_lock(id) THEN
            RETURN id;
        END IF;
        EXIT WHEN clock_timestamp() >= koniec;
        PERFORM pg_sleep(0.1);
    END LOOP;
    RETURN 0;
END
$$;

-- RELEASE(id): gives up the lock REQUEST returned.
CREATE OR REPLACE PROCEDURE lock_pkg.release(id numeric) LANGUAGE plpgsql AS $$
BEGIN
    PERFORM pg_advisory_unlock(id::bigint);
END
$$;
