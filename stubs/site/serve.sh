#!/bin/bash
# Stand-in for the product's web site (download.serialtool.example, stats.serialtool.example):
# serves the files below FOLDER (default: www/ beside this script) over HTTPS on port 443 of this
# machine, so the code's own URLs reach it unchanged. It makes a self-signed certificate for both
# names, has Mono trust it, points the names at 127.0.0.1 in /etc/hosts, and runs
# openssl s_server in the foreground. Needs root (port 443, /etc/hosts).
# Usage: stubs/site/serve.sh [FOLDER]
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "${1:-$here/www}" && pwd)
keys=/tmp/elrirex-site
mkdir -p $keys
if [ ! -f $keys/cert.pem ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=download.serialtool.example" \
    -addext "subjectAltName=DNS:download.serialtool.example,DNS:stats.serialtool.example" \
    -keyout $keys/key.pem -out $keys/cert.pem 2>/dev/null
fi
cert-sync --user $keys/cert.pem >/dev/null
grep -q "download.serialtool.example" /etc/hosts ||
  echo "127.0.0.1 download.serialtool.example stats.serialtool.example" >> /etc/hosts
cd "$root"
exec openssl s_server -accept 443 -cert $keys/cert.pem -key $keys/key.pem -WWW -quiet
