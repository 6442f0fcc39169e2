#!/usr/bin/env bash
# Builds the site, (re)loads the database and serves the site on http://127.0.0.1:8080 (nginx + fastcgi-mono-server4).
set -e
cd "$(dirname "$0")/src/UI/UI.briraVia.Web"
web=$PWD/UI.BriraVia.Web
dotnet build -nologo -v q "$web"
service postgresql start
runuser -u postgres -- psql -qc "create role briravia login password 'briravia'" 2>/dev/null || true
runuser -u postgres -- createdb -O briravia briravia 2>/dev/null || true
PGPASSWORD=briravia psql -q -h 127.0.0.1 -U briravia -v ON_ERROR_STOP=1 -f db/briravia.sql
pkill -f fastcgi-mono-server4 || true
nginx -s stop -c /tmp/briravia-nginx.conf 2>/dev/null || true
cat > /tmp/briravia-nginx.conf <<CONF
pid /tmp/briravia-nginx.pid;
error_log /tmp/briravia-nginx.log;
events {}
http {
    server {
        listen 127.0.0.1:8080;
        root $web;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nohup fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 > /tmp/briravia-mono.log 2>&1 &
nginx -c /tmp/briravia-nginx.conf
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/AjaxService/ajax01.aspx && break; sleep 1; done
echo "http://127.0.0.1:8080/WebUI/PayeeData/Payee.aspx"
echo "http://127.0.0.1:8080/merge_pay_dt_detail/Travel.aspx?MenuID=M01"
echo "http://127.0.0.1:8080/AjaxService/ajax01.aspx?acpTrlAbsenceNo=T002&acpTrlKind=1"
