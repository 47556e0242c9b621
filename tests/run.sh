#!/bin/bash
# Builds everything and runs all tests under Xvfb with the stand-ins of stubs/ in place.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/ElriRex.Tests.csproj -v q -nologo
bin=$PWD/tests/bin
# The stand-in web site, serving a copy the tests may change; stopped when this script ends
if (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; then
  echo "port 443 is already taken, so the stand-in site cannot start: stop what listens there and run again" >&2
  exit 1
fi
rm -rf $bin/site && cp -r stubs/site/www $bin/site
stubs/site/serve.sh $bin/site > /tmp/elrirex-site.log 2>&1 &
site=$!
trap 'kill $site 2>/dev/null' EXIT
trap 'exit 130' INT TERM
# serve.sh listens only once Mono trusts its certificate, which a first Mono start can make slow
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null && break; sleep 0.2; done
set +e
xvfb-run -a -s "-screen 0 1920x1080x24" env LANG=zh_CN.UTF-8 MONO_IOMAP=all LD_PRELOAD=$bin/libptyioctl.so \
  PATH=$bin/stubs-bin:$PATH mono $bin/xunit.console.exe $bin/ElriRex.Tests.dll -noappdomain -parallel none "$@" 2>&1 | grep --line-buffered -v "Gtk-WARNING\|fallback 'C' locale" | tee /tmp/elrirex-tests.log
status=${PIPESTATUS[0]}
# The closing line CI reads: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/elrirex-tests.log |
  awk '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
exit $status
