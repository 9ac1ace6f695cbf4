#!/bin/bash
# Stand-in for SQL Server: starts a MariaDB server of its own for the program and loads its data.
#   bash stubs/SqlServer/mariadb.sh FILE.sql...
# The first run creates the data folder; a server already running there is reused. Each run drops
# and recreates the database, then loads the given files in order.
# Settings (environment): PG_MARIADB_DIR (data folder, default /tmp/modulo_informes_mariadb),
# PG_MARIADB_PORT (default 3417). Database modulo_informes, user pg, password pg, on 127.0.0.1;
# the app config's connection string "PG" must name the same.
set -euo pipefail

CARPETA="${PG_MARIADB_DIR:-/tmp/modulo_informes_mariadb}"
PUERTO="${PG_MARIADB_PORT:-3417}"
BASE=modulo_informes
USUARIO=pg
CLAVE=pg
SOCKET="$CARPETA/mariadb.sock"
YO="$(id -un)"

cliente() { mariadb --no-defaults --socket="$SOCKET" --user="$YO" "$@"; }
responde() { mariadb-admin --no-defaults --socket="$SOCKET" --user="$YO" ping >/dev/null 2>&1; }

if [ ! -d "$CARPETA/datos/mysql" ]; then
    mkdir -p "$CARPETA/datos"
    mariadb-install-db --no-defaults --datadir="$CARPETA/datos" --user="$YO" \
        --auth-root-authentication-method=socket --skip-test-db >"$CARPETA/instalacion.log" 2>&1
fi

if ! responde; then
    setsid mariadbd --no-defaults --datadir="$CARPETA/datos" --user="$YO" --bind-address=127.0.0.1 \
        --port="$PUERTO" --socket="$SOCKET" --pid-file="$CARPETA/mariadb.pid" --skip-name-resolve \
        --log-error="$CARPETA/error.log" </dev/null >/dev/null 2>&1 &
    for _ in $(seq 60); do
        responde && break
        sleep 1
    done
    responde || { echo "MariaDB did not start; see $CARPETA/error.log" >&2; exit 1; }
fi

cliente <<SQL
DROP DATABASE IF EXISTS $BASE;
CREATE DATABASE $BASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS '$USUARIO'@'127.0.0.1' IDENTIFIED BY '$CLAVE';
GRANT ALL PRIVILEGES ON $BASE.* TO '$USUARIO'@'127.0.0.1';
SQL

for fichero in "$@"; do
    cliente "$BASE" <"$fichero"
done
echo "MariaDB on 127.0.0.1:$PUERTO, database $BASE ready"
