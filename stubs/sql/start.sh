#!/usr/bin/env bash
# Stand-in for the accounting system's SQL Server: starts a throw-away PostgreSQL cluster on
# 127.0.0.1, port 54329 (the AdkSql* settings in src/app.config), seeded from seed.sql. The user
# that runs this logs in without a password, as a Windows login would; the SQL login is
# vismauser with the password visma. Run as root; PGSTUB_DIR names the cluster's folder.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir=${PGSTUB_DIR:-/tmp/valderix-pg}
bin=/usr/lib/postgresql/15/bin
if [ ! -d "$dir/data" ]; then
  install -d -o postgres "$dir"
  runuser -u postgres -- "$bin/initdb" -D "$dir/data" -U postgres --auth-local=peer --auth-host=scram-sha-256 >/dev/null
  cat > "$dir/data/pg_hba.conf" <<HBA
local all postgres peer
host all $(id -un) 127.0.0.1/32 trust
host all all 127.0.0.1/32 scram-sha-256
HBA
  seed=1
fi
if ! runuser -u postgres -- "$bin/pg_ctl" -D "$dir/data" status >/dev/null; then
  runuser -u postgres -- "$bin/pg_ctl" -D "$dir/data" -w -l "$dir/log" \
    -o "-c listen_addresses=127.0.0.1 -p 54329 -k $dir" start >/dev/null
fi
if [ -n "${seed:-}" ]; then
  runuser -u postgres -- psql -q -h "$dir" -p 54329 -v ON_ERROR_STOP=1 -v osuser="$(id -un)" < "$here/seed.sql" >/dev/null
fi
