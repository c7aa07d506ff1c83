#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:$PORT/ (default 8080):
# Mono's fastcgi-mono-server4 behind nginx. An optional argument names
# another web root (a copy of the site); the DLL is built into its bin/.
set -e
cd "$(dirname "$0")"
site=src/MultiSelect_DropDown/MultiSelect_DropDownList
root=$(realpath "${1:-$site}")
PORT=${PORT:-8080}
dotnet build "$site" -nologo -v q -o "$root/bin" >/dev/null
fcgi=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
tmp=$(mktemp -d)
cat > "$tmp/nginx.conf" <<CONF
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_body_temp_path $tmp/body;
    fastcgi_temp_path $tmp/fastcgi;
    proxy_temp_path $tmp/proxy;
    uwsgi_temp_path $tmp/uwsgi;
    scgi_temp_path $tmp/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $root;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_index _Default.aspx;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:"$root" --socket=tcp:127.0.0.1:$fcgi >"$tmp/mono.log" 2>&1 &
mono=$!
nginx -c "$tmp/nginx.conf" -e "$tmp/error.log" &
web=$!
trap 'kill $web $mono 2>/dev/null; wait; rm -rf "$tmp"' EXIT
trap 'exit' INT TERM
echo "Serving $root at http://127.0.0.1:$PORT/"
wait -n $mono $web
