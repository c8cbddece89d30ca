#!/bin/bash
# Builds InstallCert, runs it under Mono in a new folder and looks for the certificates in Mono's store.
cd "$(dirname "$0")/.." && dotnet build src -v q || exit 1
exe=$PWD/src/bin/Debug/net48/InstallCert.exe store=/usr/share/.mono/certs/TrustedPublisher
names=($(grep -o '"[^"]*\.cer"' src/Program.cs | tr -d '"'))
cd "$(mktemp -d)" && pass=0 fail=0
cert() { openssl req -x509 -newkey rsa:2048 -nodes -keyout /dev/null -subj /CN=test -outform DER -out "$1" 2>/dev/null; }
check() {
  for f in "$store"/*; do cmp -s "$2" "$f" && { pass=$((pass+1)); return; }; done
  fail=$((fail+1)); echo "FAIL: $1"
}
cert "${names[0]}"; cert "${names[1]}"; mono "$exe"
check "first certificate added" "${names[0]}"
check "second certificate added" "${names[1]}"
echo "no certificate" > "${names[0]}"; cert "${names[1]}"; mono "$exe"
check "second added after an unreadable first" "${names[1]}"
echo "$pass passed, $fail failed"; [ $fail = 0 ]
