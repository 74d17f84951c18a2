# Build and test: make test      Start: make run ARGS="..."
OUT     := src/bin/Debug/net48
TESTOUT := tests/bin/Debug/net48
SRVOUT  := stubs/AccountServer/bin/Debug/net48
LIBS    := build/libDataCommon.so build/libCallControlLib.so build/libuser32.so
CFLAGS  := -shared -fPIC -O2 -Wall
PORT    ?= 18080

.PHONY: build test run

build/libDataCommon.so: $(wildcard stubs/DataCommon/*.c stubs/DataCommon/*.h)
	mkdir -p build
	gcc $(CFLAGS) -o $@ stubs/DataCommon/*.c -lsqlcipher

build/libCallControlLib.so: $(wildcard stubs/CallControlLib/*.c)
	mkdir -p build
	gcc $(CFLAGS) -o $@ stubs/CallControlLib/*.c -lpthread

build/libuser32.so: $(wildcard stubs/user32/*.c)
	mkdir -p build
	gcc $(CFLAGS) -o $@ stubs/user32/*.c

build: $(LIBS)
	dotnet build src
	dotnet build stubs/AccountServer
	dotnet build tests
	cp --remove-destination $(LIBS) $(OUT)/
	cp --remove-destination $(LIBS) $(TESTOUT)/

# The tests run as the start command runs the program, in a home folder of their own.
TESTHOME := $(CURDIR)/build/testhome
test: build
	rm -rf $(TESTHOME)
	mkdir -p $(TESTHOME)/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
	mkdir -p /etc/mono/registry/LocalMachine/software/microsoft/windows/currentversion/uninstall
	cp stubs/debug_config.txt $(TESTOUT)/
	HOME=$(TESTHOME) DOTNET_CLI_HOME=$(HOME) MONO_IOMAP=all CALLCONTROL_STUB_PORT=15060 xvfb-run -a dotnet test tests --no-build; \
	rc=$$?; kill $$(cat $(TESTHOME)/AccountServer.pid) 2>/dev/null; exit $$rc

run: build
	./stubs/run.sh $(ARGS)
