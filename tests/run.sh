#!/usr/bin/env bash
# Builds CalsaTix and runs all its tests: the xunit tests of the model and the services under
# Mono, then the site's tests against the whole program as start.sh starts it. Ends with the
# line "N passed, N failed" and fails when a test fails.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
mkdir -p run
dotnet build CalsaTix.sln || exit 1
rm -f run/xunit.xml
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net462/xunit.console.exe" \
    tests/CalsaTix.Tests/bin/Debug/net48/CalsaTix.Tests.dll -noshadow -xml run/xunit.xml
services=$?
./start.sh > run/start.log 2>&1 &
program=$!
python3 tests/site/site_tests.py -v 2>&1 | tee run/site-tests.log
site=${PIPESTATUS[0]}
kill $program
wait $program
python3 - <<'SUMMARY'
import re, xml.etree.ElementTree as ET
try:
    assembly = ET.parse('run/xunit.xml').getroot().find('assembly')
    passed, failed = int(assembly.get('passed')), int(assembly.get('failed')) + int(assembly.get('errors'))
except (OSError, ET.ParseError, AttributeError):
    passed, failed = 0, 1
log = open('run/site-tests.log').read()
ran = re.search(r'^Ran (\d+) test', log, re.M)
bad = sum(int(n) for n in re.findall(r'(?:failures|errors)=(\d+)', log)) if ran else 1
print('%d passed, %d failed' % (passed + (int(ran.group(1)) if ran else 0) - (bad if ran else 0), failed + bad))
SUMMARY
[ $services -eq 0 ] && [ $site -eq 0 ]
