#!/bin/bash
# Starts the site: MariaDB (the schema loaded into a new database), the build, mono-fastcgi-server4
# and nginx. "bash start.sh stop" stops the site.
set -e
cd "$(dirname "$0")"
root=$PWD
pkill -f fastcgi-mono-server4 || true
[ -f /tmp/lannorio-nginx.pid ] && nginx -c "$root/host/nginx.conf" -s stop 2>/dev/null || true
[ "$1" = stop ] && exit 0

service nginx stop >/dev/null 2>&1 || true
service mariadb start >/dev/null
mysql -uroot -e "CREATE DATABASE IF NOT EXISTS lannorio CHARACTER SET utf8mb4;
	CREATE USER IF NOT EXISTS 'lannorio'@'localhost' IDENTIFIED BY 'lannorio';
	GRANT ALL ON lannorio.* TO 'lannorio'@'localhost';"
if [ "$(mysql -uroot -N -e "SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA='lannorio'")" = 0 ]; then
	mysql -uroot lannorio < lannorio/db/schema.sql
fi

dotnet build lannorio/lannorio.WebModules.csproj -nologo -v q

export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/lannorio/WebModules:"$root/lannorio/WebModules" \
	/socket=tcp:127.0.0.1:9000 /printlog=false > /tmp/lannorio-fastcgi.log 2>&1 &
nginx -c "$root/host/nginx.conf"
for i in $(seq 60); do
	[ "$(curl -s -o /dev/null -w "%{http_code}" http://localhost/lannorio/WebModules/web.config)" = 403 ] && break || sleep 1
done
echo "Site: http://localhost/lannorio/WebModules/shopmain.aspx?shopkind=shuma"
