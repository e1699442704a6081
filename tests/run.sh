#!/bin/sh
# The test command: builds the library, the stand-ins, the example and the tests, then runs the
# tests. The SOAP tests start the stand-in (stubs/HubServer) on port 443 themselves, so this runs
# as root; clients trust its self-signed certificate through SSL_CERT_FILE.
set -e
cd "$(dirname "$0")/.."
# The COM classes carry fixed SOAP host names: they reach the stand-in through these lines.
for host in soap-auth-test.einvoice.example soap-docs-test.einvoice.example soap-auth.einvoice.example \
    soap-docs.einvoice.example soap-messages.einvoice.example soap-b2b-auth-service-test.agyo.io soap-b2bapi-b2bhub-test.agyo.io; do
    grep -q "[[:space:]]$host\([[:space:]]\|\$\)" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
done
dotnet build tests/ZALVINIA.Hub.Tests/ZALVINIA.Hub.Tests.csproj
dotnet build example/Example.csproj
SSL_CERT_FILE="$(pwd)/stubs/hub-server-cert.pem" dotnet test tests/ZALVINIA.Hub.Tests/ZALVINIA.Hub.Tests.csproj --no-build
