#!/bin/sh
set -e
cd src
dotnet build
test "$(dotnet run --no-build)" = "public string MyProperty { get; set; }"
program=$PWD/bin/Debug/net10.0/VBSample.dll
cd "$(mktemp -d)"
echo '<% x %>' > property.tgt
test "$(dotnet "$program")" = "Template Compilation Failed!"
echo "2 passed, 0 failed"
