#!/bin/bash
# Builds every part and runs the tests under mono; ends with "N passed, N failed".
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
# HKLM of the tests: their own folder, not the machine's registry.
export MONO_REGISTRY_PATH=$PWD/build/test-registry
dotnet build Program.sln -nologo -v:q
dotnet build tests/Tests.csproj -nologo -v:q
runner=$(ls ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a mono "$runner" build/Tests/Tests.dll -noshadow -parallel none -xml build/test-results.xml "$@"
rc=$?
set -e
total=$(grep -o '<assembly [^>]*' build/test-results.xml | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' build/test-results.xml | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
skipped=$(grep -o '<assembly [^>]*' build/test-results.xml | grep -o ' skipped="[0-9]*"' | grep -o '[0-9]*')
echo "$((total - failed - skipped)) passed, $failed failed"
exit $rc
