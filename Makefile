# make test: builds the program and its tests, then runs them under Xvfb against stubs/radio.py.
# make run: starts stubs/radio.py on /tmp/ttyRADIO, then the program; type /tmp/ttyRADIO as the port.
NUGET ?= $(HOME)/.nuget/packages
SHIM = $(CURDIR)/stubs/ptyshim.so
LINK ?= /tmp/ttyRADIO

build: $(SHIM)
	dotnet build tests/LX_NanoRadio.Tests.csproj

$(SHIM): stubs/ptyshim.c
	gcc -shared -fPIC -o $@ $< -ldl

test: build
	xvfb-run -a env LD_PRELOAD=$(SHIM) mono $(NUGET)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/LX_NanoRadio.Tests.dll

run: build
	python3 stubs/radio.py $(LINK) & radio=$$!; \
	LD_PRELOAD=$(SHIM) mono src/bin/Debug/net48/LX_NanoRadio.exe; \
	kill $$radio

.PHONY: build test run
