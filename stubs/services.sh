#!/usr/bin/env bash
# Stand-ins for the hosts the program needs, started idempotently:
# - MariaDB from Debian on 127.0.0.1:3311 in place of the MySQL bundled in UniServerZ, with the
#   root password that prireRen/src/connect.cs names and SyreMex/schema.sql loaded on
#   first start; its data lives in .services/ (git-ignored).
# - cupsd with a cups-pdf queue "PDF" as the default printer in place of the receipt printer,
#   and a second one "Counter"; each printed receipt becomes a PDF file in $HOME/PDF (/root/PDF
#   as root).
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
state="$top/.services"
data="$state/mysql"
sock="$state/mysqld.sock"
pass="YOUR_PASSWORD"
mkdir -p "$state"

if ! mariadb-admin --socket="$sock" -uroot -p"$pass" ping >/dev/null 2>&1; then
    first=0
    if [ ! -d "$data/mysql" ]; then
        mariadb-install-db --user=root --datadir="$data" --auth-root-authentication-method=normal >"$state/install.log" 2>&1
        first=1
    fi
    nohup mariadbd --user=root --datadir="$data" --socket="$sock" --port=3311 --bind-address=127.0.0.1 \
        --pid-file="$state/mysqld.pid" --log-error="$state/mysqld.err" >/dev/null 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin --socket="$sock" ping >/dev/null 2>&1 && break
        sleep 1
    done
    if [ "$first" = 1 ]; then
        mariadb --socket="$sock" -uroot -e "ALTER USER 'root'@'localhost' IDENTIFIED BY '$pass'; CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY '$pass'; GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION; FLUSH PRIVILEGES;"
    fi
fi
mariadb --socket="$sock" -uroot -p"$pass" < "$top/SyreMex/schema.sql"

if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    mkdir -p /run/cups
    cupsd
    for _ in $(seq 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
# A second queue, for a receipt printer named in the settings (setting.printer_sel).
if ! lpstat -p Counter >/dev/null 2>&1; then
    lpadmin -p Counter -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
mkdir -p "$HOME/PDF"
