# make test: builds CustKey, the coredll.dll stand-in and the tests, and runs the tests under xvfb-run.
# make run: starts CustKey on $(DISPLAY).
export LD_LIBRARY_PATH := $(CURDIR)/stubs

stubs/libcoredll.so: stubs/coredll.c
	gcc -shared -fPIC -o $@ $< -lX11

build: stubs/libcoredll.so
	dotnet build src/CustKey.csproj

test: stubs/libcoredll.so
	MONO_REGISTRY_PATH=$$(mktemp -d) xvfb-run -a dotnet test tests/CustKey.Tests.csproj

run: build
	mono src/bin/Debug/net48/CustKey.exe

.PHONY: build test run
