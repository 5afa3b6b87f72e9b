#!/usr/bin/env bash
# Serves the built site on http://127.0.0.1:$PORT (PORT defaults to 8080; the
# FastCGI host listens on the next port).
# XSP's FastCGI host (fastcgi-mono-server4, Debian's mono-fastcgi-server4) runs the ASP.NET
# application behind nginx: Debian's xsp4 itself cannot start on Mono 6.8, as it needs
# Mono.Security's old TLS types, which Mono 6.8 no longer ships.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}
site=$here/src/ActivateYourGlutes
run=$(mktemp -d)
cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $site\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
EOF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
trap 'kill $! 2>/dev/null' EXIT
echo "ActivateYourGlutes on http://127.0.0.1:$port/"
nginx -c "$run/nginx.conf"
