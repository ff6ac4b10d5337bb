#!/bin/bash
# Builds BIMReview and runs all its tests under Xvfb, after installing what is missing and starting
# PostgreSQL with the sample model's status database (src/BrivoRixStatusSettings.xml).
set -e
cd "$(dirname "$0")"
PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth postgresql"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi
service postgresql start
as_postgres() { su postgres -c "psql -tAc \"$1\""; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'bimreview'")" = 1 ] ||
    as_postgres "CREATE ROLE bimreview LOGIN PASSWORD 'bimreview'"
[ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = 'bimreview'")" = 1 ] ||
    as_postgres "CREATE DATABASE bimreview OWNER bimreview"
PGPASSWORD=bimreview psql -q -h 127.0.0.1 -U bimreview -d bimreview -f src/BrivoRixStatus.sql
xvfb-run -a dotnet test tests/BIMReview.Tests
