#!/bin/sh
# The test command: builds the library, the stand-ins and the tests, then runs the tests.
set -e
cd "$(dirname "$0")/.."
dotnet test tests/ZALVINIA.Hub.Tests/ZALVINIA.Hub.Tests.csproj
