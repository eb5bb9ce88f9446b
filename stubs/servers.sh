#!/bin/bash
# Starts the stand-in servers (see README) unless they are listening already: the lab's web server
# (labweb.py, port 80) and its FTP server (Debian's pyftpdlib, port 21, the login of the default
# partnerSettings.xml, writable, rooted in $NETLABOR_FTP_ROOT with a "~" link to itself), and points
# labservice.example at this machine.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
FTP_ROOT="${NETLABOR_FTP_ROOT:-/tmp/netlabor-ftp}"
grep -q "labservice\.example" /etc/hosts || echo "127.0.0.1 labservice.example" >> /etc/hosts
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if ! listening 80; then
    nohup /usr/bin/python3 "$HERE/labweb.py" 80 > /tmp/netlabor-web.log 2>&1 &
fi
if ! listening 21; then
    mkdir -p "$FTP_ROOT"
    ln -sfn "$FTP_ROOT" "$FTP_ROOT/~"
    nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$FTP_ROOT" -u netlabor -P netlabor > /tmp/netlabor-ftp.log 2>&1 &
fi
for port in 80 21; do
    for i in $(seq 50); do listening $port && break; sleep 0.2; done
    listening $port || { echo "stand-in server on port $port did not start" >&2; exit 1; }
done
