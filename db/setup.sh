#!/usr/bin/env bash
# Installs Mono and PostgreSQL, starts PostgreSQL and creates the role and the databases from db/
# where they are missing: lorbelor and lorbelor_logs for the service, the _test pair for the tests.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono-service >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -q
    apt-get install -y -q mono-complete postgresql
fi
# A socket lock left by a server that is gone stops the start when another process has its PID now.
status=0; pg_isready -q || status=$?
if [ "$status" -eq 2 ]; then
    rm -f /var/run/postgresql/.s.PGSQL.*
    service postgresql start
fi
as_postgres() { su postgres -c "$*"; }
if [ -z "$(as_postgres "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'lorbelor'\"")" ]; then
    as_postgres "psql -c \"CREATE ROLE lorbelor LOGIN PASSWORD 'lorbelor'\""
fi
for pair in lorbelor:data lorbelor_logs:logs lorbelor_test:data lorbelor_logs_test:logs; do
    db=${pair%%:*}
    if [ -z "$(as_postgres "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$db'\"")" ]; then
        as_postgres "createdb -O lorbelor $db"
        PGPASSWORD=lorbelor psql -q -h localhost -U lorbelor -d "$db" -v ON_ERROR_STOP=1 -f "${pair#*:}.sql"
    fi
done
