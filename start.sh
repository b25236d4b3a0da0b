#!/usr/bin/env bash
# Starts the whole of CalsaTix on this machine and stops it all on Ctrl+C (or a TERM signal):
# the SMTP server that records every mail (Python's smtpd, log in run/smtp.log), the service
# host, fastcgi-mono-server4 and nginx. Creates the databases from their schema scripts if missing.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
SERVICES=CalsaTix.BIZ.Component/bin/Debug/net48
export MONO_IOMAP=all
[ -f "$SERVICES/CalsaTix.BIZ.Component.exe" ] || dotnet build CalsaTix.sln
mkdir -p run CalsaTix/src/App_Data
create() { [ -s "$1" ] || python3 -c 'import sqlite3, sys; sqlite3.connect(sys.argv[1]).executescript(open(sys.argv[2]).read())' "$1" "$2"; }
create "$SERVICES/calsatix.db" CalsaTix.BIZ.Entity/src/CalsatixModel.sqlite.sql
create CalsaTix/src/App_Data/aspnetdb.sqlite CalsaTix/aspnetdb.sqlite.sql
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 > run/smtp.log 2>&1 & pids+=($!)
(cd "$SERVICES" && exec mono CalsaTix.BIZ.Component.exe) > run/services.log 2>&1 & pids+=($!)
fastcgi-mono-server4 /applications=/:"$ROOT/CalsaTix/src" /socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 & pids+=($!)
nginx -p "$ROOT/" -c nginx.conf -g 'daemon off;' & pids+=($!)
echo "CalsaTix: http://127.0.0.1:8080/ (services at http://127.0.0.1:8081/, mail recorded in run/smtp.log). Ctrl+C stops it."
wait
