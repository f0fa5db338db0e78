#!/bin/bash
set -e
cd "$(dirname "$0")"
site=$PWD/src
dotnet build stubs/Stubs.csproj
su postgres -c "psql -c \"create role house login password 'house'\"; createdb -O house house" 2>/dev/null || :
PGPASSWORD=house psql -h localhost -U house -f $site/App_Data/Thouse.sql
fastcgi-mono-server4 /applications=/:$site /socket=tcp:127.0.0.1:9000 &
exec nginx -c $PWD/nginx.conf
