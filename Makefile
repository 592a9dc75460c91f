# Builds the program, the stand-ins of stubs/ and the tests; runs the tests or the program.
STUBS = stubs/build
EXE = src/bin/Debug/net48/Zalvalor.exe
WEBSERVICE = stubs/WebService/bin/Debug/net10.0/WebService.dll
# The Win32 stand-in in place of Windows' USB calls (see stubs/win32/win32.c)
WIN32 = LD_PRELOAD=$(CURDIR)/$(STUBS)/libwin32.so LD_LIBRARY_PATH=$(CURDIR)/$(STUBS)

.PHONY: build test run webservice

build: $(STUBS)/libwin32.so
	dotnet build src/Zalvalor.csproj
	dotnet build stubs/WebService/WebService.csproj

$(STUBS)/libwin32.so: stubs/win32/win32.c
	mkdir -p $(STUBS)
	gcc -shared -fPIC -Wall -O2 -o $@ $<
	ln -sf libwin32.so $(STUBS)/libsetupapi.so
	ln -sf libwin32.so $(STUBS)/libuser32.so

test: build
	rm -rf tests/bin/data
	$(WIN32) WEBSERVICE=$(CURDIR)/$(WEBSERVICE) XDG_DATA_HOME=$(CURDIR)/tests/bin/data XDG_CONFIG_HOME=$(CURDIR)/tests/bin/data xvfb-run -a dotnet test tests/Zalvalor.Tests.csproj

run: build
	PATH=$(CURDIR)/stubs/browser:$$PATH $(WIN32) mono $(EXE)

webservice: build
	dotnet $(WEBSERVICE) $(PORT) $(VERSION)
