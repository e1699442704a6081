#!/bin/sh
# The test command: builds the library, the stand-ins and the tests, then runs the tests. The SOAP
# tests start the stand-in (stubs/HubServer) on port 443 themselves, so this runs as root; clients
# trust its self-signed certificate through SSL_CERT_FILE.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/ZALVINIA.Hub.Tests/ZALVINIA.Hub.Tests.csproj
SSL_CERT_FILE="$(pwd)/stubs/hub-server-cert.pem" dotnet test tests/ZALVINIA.Hub.Tests/ZALVINIA.Hub.Tests.csproj --no-build
