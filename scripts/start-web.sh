#!/usr/bin/env bash
# Starts the Service Manager web application: Debian's fastcgi-mono-server4 serving the web root, behind nginx on
# 127.0.0.1:SMWEB_PORT (default 8080; FastCGI listens on the next port). Relative database paths in web.config
# start at the folder this is started from. Runs until stopped (Ctrl-C).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
web="$root/003_Repository/src/Repository/SMWeb"
port=${SMWEB_PORT:-8080}
fastcgi_port=$((port + 1))
run=$(mktemp -d)

cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    server {
        listen 127.0.0.1:$port;
        root $web;
        index default.aspx;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$fastcgi_port &
pids=$!
trap 'kill $pids 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
nginx -c "$run/nginx.conf" -e "$run/error.log" &
pids="$pids $!"
echo "Service Manager: http://127.0.0.1:$port/"
wait $!
