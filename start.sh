#!/bin/sh
# Builds the site and serves it at http://127.0.0.1:8080/WebFormDatasource.aspx until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9000 &
fastcgi=$!
nginx -c "$PWD/nginx.conf" -g 'daemon off;' &
nginx=$!
trap 'kill $fastcgi $nginx' INT TERM
wait
